// Stand-in for the Realm package (not served here): the objects of one database file, kept in
// memory and written to the file as JSON at the end of each write transaction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Realms
{
    internal class RealmStore
    {
        private readonly string path;
        private Dictionary<Type, List<RealmObject>> tables = new Dictionary<Type, List<RealmObject>>();

        public RealmStore(string path)
        {
            this.path = path;
            if (File.Exists(path))
                Load();
        }

        public List<RealmObject> Snapshot(Type type)
        {
            lock (this) return Table(type).ToList();
        }

        public RealmObject Find(Type type, object primaryKey)
        {
            lock (this) return Table(type).FirstOrDefault(o => Equals(Schema.PrimaryKey(o), primaryKey));
        }

        public void Write(Action action)
        {
            lock (this)
            {
                // Only which objects each table holds is restored on an exception; field values
                // changed inside the action stay changed, unlike Realm, which rolls back every
                // change.
                var before = tables.ToDictionary(t => t.Key, t => t.Value.ToList());
                try
                {
                    action();
                }
                catch
                {
                    tables = before;
                    throw;
                }
                Save();
            }
        }

        /// <summary>
        /// This works outside a write transaction and is saved only by the next Write, whereas
        /// Realm throws when Add is called outside one.
        /// </summary>
        public void Add(RealmObject obj, bool update)
        {
            lock (this) Add(obj, update, new HashSet<RealmObject>());
        }

        /// <summary>
        /// Other objects keep their links to the removed ones in memory until a reload, because
        /// Save writes those links as null; Realm clears such links at once.
        /// </summary>
        public void RemoveAll(Type type)
        {
            lock (this)
            {
                foreach (var obj in Table(type))
                    obj.Store = null;
                Table(type).Clear();
            }
        }

        private void Add(RealmObject obj, bool update, HashSet<RealmObject> visited)
        {
            if (obj == null || !visited.Add(obj))
                return;

            var table = Table(obj.GetType());
            if (!table.Contains(obj))
            {
                var key = Schema.PrimaryKey(obj);
                var stored = key == null ? -1 : table.FindIndex(o => Equals(Schema.PrimaryKey(o), key));
                if (stored < 0)
                    table.Add(obj);
                else if (update)
                {
                    // Instances still pointing at the replaced object keep its old values and
                    // leave the store; in Realm, every instance of that row sees the update.
                    table[stored].Store = null;
                    table[stored] = obj;
                }
                else
                    throw new InvalidOperationException($"A {obj.GetType().Name} with primary key '{key}' is stored already.");
                obj.Store = this;
            }

            foreach (var field in Schema.Persisted(obj.GetType()))
            {
                var value = field.GetValue(obj);
                if (value is RealmObject linked)
                    Add(linked, update, visited);
                else if (Schema.IsList(field.FieldType))
                    foreach (var item in ((IEnumerable)value).OfType<RealmObject>().ToList())
                        Add(item, update, visited);
            }
        }

        private List<RealmObject> Table(Type type)
        {
            if (!tables.TryGetValue(type, out var table))
                tables[type] = table = new List<RealmObject>();
            return table;
        }

        /// <summary>
        /// A link is written as the index of the linked object in its type's table; an object
        /// replaced by another with its primary key links to that one.
        /// </summary>
        private JToken Link(RealmObject target, Type type)
        {
            if (target == null)
                return JValue.CreateNull();
            var table = Table(type);
            var index = table.IndexOf(target);
            var key = Schema.PrimaryKey(target);
            if (index < 0 && key != null)
                index = table.FindIndex(o => Equals(Schema.PrimaryKey(o), key));
            return index < 0 ? JValue.CreateNull() : new JValue(index);
        }

        private void Save()
        {
            var file = new JObject();
            foreach (var table in tables)
            {
                file[$"{table.Key.FullName}, {table.Key.Assembly.GetName().Name}"] = new JArray(table.Value.Select(obj =>
                {
                    var row = new JObject();
                    foreach (var field in Schema.Persisted(table.Key))
                    {
                        var value = field.GetValue(obj);
                        if (typeof(RealmObject).IsAssignableFrom(field.FieldType))
                            row[field.Name] = Link((RealmObject)value, field.FieldType);
                        else if (Schema.IsList(field.FieldType))
                            row[field.Name] = new JArray(((IEnumerable)value).Cast<RealmObject>().Select(item => Link(item, Schema.ItemType(field.FieldType))));
                        else
                            row[field.Name] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                    }
                    return row;
                }));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, file.ToString());
        }

        private void Load()
        {
            JObject file;
            using (var reader = new JsonTextReader(new StreamReader(path)) { DateParseHandling = DateParseHandling.None })
                file = JObject.Load(reader);

            var rows = new List<(RealmObject Obj, JObject Row)>();
            foreach (var table in file.Properties())
            {
                var type = Type.GetType(table.Name, true);
                foreach (JObject row in table.Value)
                {
                    var obj = (RealmObject)Activator.CreateInstance(type, true);
                    obj.Store = this;
                    Table(type).Add(obj);
                    rows.Add((obj, row));
                }
            }

            foreach (var (obj, row) in rows)
            {
                foreach (var field in Schema.Persisted(obj.GetType()))
                {
                    var value = row[field.Name];
                    if (value == null)
                        continue;
                    if (typeof(RealmObject).IsAssignableFrom(field.FieldType))
                        field.SetValue(obj, value.Type == JTokenType.Null ? null : Table(field.FieldType)[(int)value]);
                    else if (Schema.IsList(field.FieldType))
                    {
                        var list = (IList)field.GetValue(obj);
                        foreach (var index in value.Where(i => i.Type != JTokenType.Null))
                            list.Add(Table(Schema.ItemType(field.FieldType))[(int)index]);
                    }
                    else
                        field.SetValue(obj, value.ToObject(field.FieldType));
                }
            }
        }
    }
}
