// Stand-in for the Realm package (not served here): where a database file lies.
using System;
using System.IO;

namespace Realms
{
    public class RealmConfiguration
    {
        private static RealmConfiguration defaultConfiguration;

        public RealmConfiguration(string databasePath)
        {
            DatabasePath = databasePath;
        }

        public string DatabasePath { get; }

        public ulong SchemaVersion { get; set; }

        /// <summary>
        /// default.realm in the user's personal folder, as Realm keeps it; the object is shared
        /// for as long as that folder stays the same.
        /// </summary>
        public static RealmConfiguration DefaultConfiguration
        {
            get
            {
                var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), "default.realm");
                if (defaultConfiguration?.DatabasePath != path)
                    defaultConfiguration = new RealmConfiguration(path);
                return defaultConfiguration;
            }
        }
    }
}
