// Stand-in for the Realm package (not served here): the base of every stored class.
// Realm persists a class's automatic properties (any accessibility); a getter-only list holds
// its items from construction, and a [Backlink] query answers the objects that list this one.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Realms
{
    public class RealmObject
    {
        internal RealmStore Store;

        protected RealmObject()
        {
            foreach (var field in Schema.Lists(GetType()))
                field.SetValue(this, Activator.CreateInstance(typeof(List<>).MakeGenericType(Schema.ItemType(field.FieldType))));

            foreach (var backlink in Schema.Backlinks(GetType()))
                backlink.Field.SetValue(this, typeof(RealmObject).GetMethod(nameof(Backlinks), BindingFlags.NonPublic | BindingFlags.Instance)
                    .MakeGenericMethod(Schema.ItemType(backlink.Field.FieldType)).Invoke(this, new object[] { backlink.Source }));
        }

        /// <summary>
        /// Queries on this run as LINQ to objects over the store, so every operator works, while
        /// Realm's own query provider throws on the ones it does not support.
        /// </summary>
        private IQueryable<T> Backlinks<T>(string sourceList)
        {
            var source = typeof(T).GetProperty(sourceList);
            return new LazyEnumerable<T>(() => Store == null
                ? Enumerable.Empty<T>()
                : Store.Snapshot(typeof(T)).Where(o => ((IEnumerable)source.GetValue(o)).Cast<object>().Contains(this)).Cast<T>()).AsQueryable();
        }

        private class LazyEnumerable<T> : IEnumerable<T>
        {
            private readonly Func<IEnumerable<T>> items;

            public LazyEnumerable(Func<IEnumerable<T>> items)
            {
                this.items = items;
            }

            public IEnumerator<T> GetEnumerator() => items().GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }

    /// <summary>
    /// What Realm's weaver would read from a stored class: its persisted backing fields.
    /// </summary>
    internal static class Schema
    {
        private static readonly ConcurrentDictionary<Type, FieldInfo[]> persisted = new ConcurrentDictionary<Type, FieldInfo[]>();

        /// <summary>
        /// Any automatic property with a backing field counts, getter-only ones too, while Realm
        /// skips getter-only properties other than lists.
        /// </summary>
        public static FieldInfo[] Persisted(Type type) => persisted.GetOrAdd(type, t => AutoProperties(t)
            .Where(p => p.Property.GetCustomAttribute<BacklinkAttribute>() == null)
            .Select(p => p.Field).ToArray());

        public static IEnumerable<FieldInfo> Lists(Type type) => Persisted(type).Where(f => IsList(f.FieldType));

        public static IEnumerable<(FieldInfo Field, string Source)> Backlinks(Type type) => AutoProperties(type)
            .Select(p => (p.Field, p.Property.GetCustomAttribute<BacklinkAttribute>()?.Property))
            .Where(b => b.Item2 != null);

        public static bool IsList(Type type) => type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>);

        public static Type ItemType(Type type) => type.GetGenericArguments()[0];

        public static object PrimaryKey(RealmObject obj)
        {
            var key = obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(p => p.GetCustomAttribute<PrimaryKeyAttribute>() != null);
            return key?.GetValue(obj);
        }

        private static IEnumerable<(PropertyInfo Property, FieldInfo Field)> AutoProperties(Type type)
        {
            for (var t = type; t != typeof(RealmObject) && t != null; t = t.BaseType)
            {
                foreach (var property in t.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    var field = t.GetField($"<{property.Name}>k__BackingField", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (field != null)
                        yield return (property, field);
                }
            }
        }
    }
}
