// Stand-in for the Realm package (not served here): an instance of a database. Every instance of
// one file shares the same stored objects, so an object changed in a write is seen by all.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Realms
{
    public class Realm
    {
        private static readonly Dictionary<string, RealmStore> stores = new Dictionary<string, RealmStore>();

        private readonly RealmStore store;

        private Realm(RealmStore store)
        {
            this.store = store;
        }

        public static Realm GetInstance()
        {
            return GetInstance(RealmConfiguration.DefaultConfiguration);
        }

        public static Realm GetInstance(RealmConfiguration configuration)
        {
            lock (stores)
            {
                if (!stores.TryGetValue(configuration.DatabasePath, out var store))
                    stores[configuration.DatabasePath] = store = new RealmStore(configuration.DatabasePath);
                return new Realm(store);
            }
        }

        public IQueryable<T> All<T>() where T : RealmObject
        {
            return store.Snapshot(typeof(T)).Cast<T>().AsQueryable();
        }

        public T Find<T>(string primaryKey) where T : RealmObject
        {
            return (T)store.Find(typeof(T), primaryKey);
        }

        /// <summary>
        /// Runs the changes as one transaction: they are saved to the file when it ends, and an
        /// exception restores the objects stored before it.
        /// </summary>
        public void Write(Action action)
        {
            store.Write(action);
        }

        /// <summary>
        /// Stores the object with every object it links to or lists; with update, an object
        /// whose primary key is stored already takes that one's place.
        /// </summary>
        public T Add<T>(T obj, bool update = false) where T : RealmObject
        {
            store.Add(obj, update);
            return obj;
        }

        public void RemoveAll<T>() where T : RealmObject
        {
            store.RemoveAll(typeof(T));
        }
    }
}
