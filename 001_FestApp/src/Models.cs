/*
 * Defines Realm-stored film data, where a Film links to Person lists for directors, writers and
 * music, a producing Company and a year.
 */
using Realms;
using System.Collections.Generic;

namespace FestApp
{
    public class Company : RealmObject
    {
        [Preserve]
        public Company() { }

        [Preserve]
        public string Name { get; set; }
        [Preserve]
        public string Description { get; set; }
    }
    public class Film : RealmObject
	{
        [Preserve]
        public Film() { }

        /// <summary>
        /// The lists have getters only because Realm supplies them; items are added to them, not
        /// assigned.
        /// </summary>
        [Preserve]
        public IList<Person> Directors { get; }

        [Preserve]
        public IList<Person> Writers { get; }

        [Preserve]
        public IList<Person> Music { get; }
        
        [Preserve]
        public Company Production { get; set; }

        [Preserve]
        public int YearOfProduction { get; set; }

    }
}
