/*
 * Realm-stored record of a person's names, introduction and image path, identified by a unique ID.
 */
using Realms;

namespace FestApp
{
    [Preserve(AllMembers = true)]
    public class Person : RealmObject
    {
        [PrimaryKey]
        public string ID { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string Surname { get; set; }

        public string Nickname { get; set; }

        public string Introduction { get; set; }

        public string ImagePath { get; set; }

    }
}
