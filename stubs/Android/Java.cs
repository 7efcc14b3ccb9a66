// Stand-in for Xamarin.Android's Java bindings (not served here): the Java base classes that
// the head's code derives from or hands to Android.
namespace Java.Lang
{
    public class Object
    {
    }

    /// <summary>
    /// A Java exception; a .NET exception reaches Java code wrapped in one.
    /// </summary>
    public class Throwable : System.Exception
    {
        public Throwable(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        public static Throwable FromException(System.Exception e)
        {
            return new Throwable(e.Message, e);
        }
    }
}

namespace Android.Runtime
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A java.util.HashMap seen from .NET.
    /// </summary>
    public class JavaDictionary : Java.Lang.Object, IEnumerable
    {
        protected readonly Dictionary<object, object> entries = new Dictionary<object, object>();

        public object this[object key] => entries.TryGetValue(key, out var value) ? value : null;

        public ICollection Keys => entries.Keys;

        internal void Put(object key, object value) => entries[key] = value;

        IEnumerator IEnumerable.GetEnumerator() => entries.GetEnumerator();
    }

    public class JavaDictionary<K, V> : JavaDictionary
    {
        public void Add(K key, V value) => Put(key, value);
    }

    /// <summary>
    /// Xamarin.Android updates the resource ids of libraries here; this app has none.
    /// </summary>
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
