// Stand-in for the Firebase Realtime Database (not served here): one JSON tree kept in the file
// that the setting FESTAPP_FIREBASE_DATABASE names (by default firebase-database.json in the
// user's personal folder). It is read on every query, so data written there shows at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Runtime;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Firebase.Database
{
    public class FirebaseDatabase : Java.Lang.Object
    {
        private static FirebaseDatabase instance;
        private readonly string file;

        private FirebaseDatabase(string file)
        {
            this.file = file;
        }

        /// <summary>
        /// The app argument is ignored: Firebase keeps one database per app, while this stub keeps
        /// one per file, made anew whenever the path setting changes.
        /// </summary>
        public static FirebaseDatabase GetInstance(FirebaseApp app)
        {
            var file = Environment.GetEnvironmentVariable("FESTAPP_FIREBASE_DATABASE")
                ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), "firebase-database.json");
            if (instance?.file != file)
                instance = new FirebaseDatabase(file);
            return instance;
        }

        /// <summary>
        /// The data always lives in the file here, online or not.
        /// </summary>
        public void SetPersistenceEnabled(bool enabled)
        {
        }

        public DatabaseReference GetReference(string path) => new DatabaseReference(this, Segments(path));

        internal static string[] Segments(string path) => path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

        internal JToken Read(string[] path)
        {
            lock (this)
            {
                JToken node = ReadTree();
                foreach (var segment in path)
                    node = (node as JObject)?[segment];
                return node;
            }
        }

        internal void Write(string[] path, JToken value)
        {
            lock (this)
            {
                var tree = ReadTree();
                var node = tree;
                foreach (var segment in path.Take(path.Length - 1))
                {
                    if (!(node[segment] is JObject child))
                        node[segment] = child = new JObject();
                    node = child;
                }
                // A null value stays as a JSON null under its key, so the key still shows among
                // its parent's children, whereas Firebase deletes the node. An empty path, meaning
                // the root, throws here, whereas Firebase replaces the whole tree.
                node[path.Last()] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
                File.WriteAllText(file, tree.ToString());
            }
        }

        private JObject ReadTree()
        {
            if (!File.Exists(file))
                return new JObject();
            using (var reader = new JsonTextReader(new StreamReader(file)) { DateParseHandling = DateParseHandling.None })
                return JObject.Load(reader);
        }
    }

    public class Query : Java.Lang.Object
    {
        internal readonly FirebaseDatabase database;
        internal readonly string[] path;
        private readonly string orderBy;

        internal Query(FirebaseDatabase database, string[] path, string orderBy = null)
        {
            this.database = database;
            this.path = path;
            this.orderBy = orderBy;
        }

        public Query OrderByChild(string path) => new Query(database, this.path, path);

        /// <summary>
        /// Reads the data once and hands it to the listener.
        /// </summary>
        public void AddListenerForSingleValueEvent(IValueEventListener listener)
        {
            // The listener runs at once on the calling thread, before this method returns;
            // Firebase calls it later, on the main thread.
            DataSnapshot snapshot;
            try
            {
                snapshot = new DataSnapshot(database.Read(path), orderBy);
            }
            catch (Exception e)
            {
                listener.OnCancelled(new DatabaseError(e.Message));
                return;
            }
            listener.OnDataChange(snapshot);
        }
    }

    public class DatabaseReference : Query
    {
        internal DatabaseReference(FirebaseDatabase database, string[] path) : base(database, path)
        {
        }

        public DatabaseReference Child(string path) => new DatabaseReference(database, this.path.Concat(FirebaseDatabase.Segments(path)).ToArray());

        /// <summary>
        /// Stores a map (null values are left out, as Firebase does) or a plain value here.
        /// </summary>
        public void SetValue(Java.Lang.Object value)
        {
            JToken json;
            if (value is JavaDictionary map)
            {
                var node = new JObject();
                foreach (var key in map.Keys)
                    if (map[key] != null)
                        node[key.ToString()] = JToken.FromObject(map[key]);
                json = node;
            }
            else
                json = value == null ? null : JToken.FromObject(value);
            database.Write(path, json);
        }
    }

    public interface IValueEventListener
    {
        void OnCancelled(DatabaseError error);
        void OnDataChange(DataSnapshot snapshot);
    }

    public class DataSnapshot : Java.Lang.Object
    {
        private readonly JToken token;
        private readonly string orderBy;

        internal DataSnapshot(JToken token, string orderBy)
        {
            this.token = token;
            this.orderBy = orderBy;
        }

        /// <summary>
        /// A map is a JavaDictionary of its children's values; a missing node is null.
        /// </summary>
        public object Value => ToJava(token);

        /// <summary>
        /// The children in the query's order: by the ordering child's value (missing first, then
        /// booleans, numbers, text), else by key.
        /// </summary>
        public DataSnapshotIterable Children => new DataSnapshotIterable(((token as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
            .OrderBy(child => orderBy == null ? null : SortKey(child.Value[orderBy]))
            .ThenBy(child => child.Name, StringComparer.Ordinal)
            .Select(child => new DataSnapshot(child.Value, null)));

        private static object ToJava(JToken token)
        {
            switch (token)
            {
                case null:
                    return null;
                case JObject map:
                    var dictionary = new JavaDictionary<string, object>();
                    foreach (var child in map.Properties())
                        dictionary.Add(child.Name, ToJava(child.Value));
                    return dictionary;
                case JValue value:
                    return value.Value;
                default:
                    return token.ToString();
            }
        }

        /// <summary>
        /// Objects used as ordering values sort among text by their JSON text, while Firebase puts
        /// them after all text. Without an ordering child, keys sort as ordinal text, while
        /// Firebase puts keys that parse as 32-bit integers first, in numeric order.
        /// </summary>
        private static Tuple<int, double, string> SortKey(JToken value)
        {
            switch (value?.Type)
            {
                case null:
                case JTokenType.Null:
                    return Tuple.Create(0, 0d, "");
                case JTokenType.Boolean:
                    return Tuple.Create(1, (bool)value ? 1d : 0d, "");
                case JTokenType.Integer:
                case JTokenType.Float:
                    return Tuple.Create(2, (double)value, "");
                default:
                    return Tuple.Create(3, 0d, value.ToString());
            }
        }
    }

    public class DataSnapshotIterable : Java.Lang.Object
    {
        private readonly List<DataSnapshot> children;

        internal DataSnapshotIterable(IEnumerable<DataSnapshot> children)
        {
            this.children = children.ToList();
        }

        public IEnumerable<DataSnapshot> ToEnumerable() => children;
    }

    public class DatabaseError : Java.Lang.Object
    {
        internal DatabaseError(string message)
        {
            Message = message;
        }

        public string Message { get; }

        public DatabaseException ToException() => new DatabaseException(Message);
    }

    public class DatabaseException : Exception
    {
        public DatabaseException(string message) : base(message)
        {
        }
    }
}
