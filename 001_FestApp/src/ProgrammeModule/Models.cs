/*
 * Persisted Realm model for a festival programme. A Programme holds Programmelines, each line is
 * tied to one Place and lists its ProgrammeSessions, and each session points to a shared
 * ProgrammeInfo and its Talkers. Going the other way, a session finds its containing lines through
 * a backlink rather than a stored field. ProgrammeInfo keeps its enum Type as a string and
 * converts it on every access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Realms;

namespace FestApp.ProgrammeModule
{
    public class Programme : RealmObject
    {
        [PrimaryKey]
        public string ID { get; set; }

        [Indexed]
        public int EventOccurenceId { get; set; }

        [Indexed]
        public DateTimeOffset LastUpdate { get; set; }

        [Indexed]
        public int Version { get; set; }

        /// <summary>
        /// Get-only list whose contents Realm manages, so callers add and remove items on it
        /// instead of assigning a new list.
        /// </summary>
        public IList<Programmeline> ProgrammeLines { get; }
    }

    public class ProgrammeInfo : RealmObject
    {
        [PrimaryKey]
        public string ID { get; set; }

        public string Title { get; set; }

        public string Anotation { get; set; }

        public string Category { get; set; }

        private string _Type { get; set; }
        public ProgrammeType Type
        {
            // Parses the stored name on each read, so it throws if _Type was never assigned or
            // holds a name that is not a ProgrammeType member. The setter stores value.ToString(),
            // so any value written through Type reads back unchanged.
            get => (ProgrammeType)Enum.Parse(typeof(ProgrammeType), _Type);
            set => _Type = value.ToString();
        }

        // ----- zde různé vlastnosti -----

        public Film ProjectedFilm { get; set; }
    }

    public class Programmeline : RealmObject
    {
        [PrimaryKey]
        public string ID { get; set; }

        public Place TargetPlace { get; set; }

        public IList<ProgrammeSession> ProgrammeItems { get; }
    }

    public class ProgrammeSession : RealmObject
    {
        [PrimaryKey]
        public string ID { get; set; }

        [Indexed]
        public DateTimeOffset Start { get; set; }

        [Indexed]
        public DateTimeOffset End { get; set; }

        /// <summary>
        /// As a method it is not stored. With Start 10:00 and End 11:30 it returns 01:30; if End is
        /// before Start the result is negative.
        /// </summary>
        public TimeSpan GetLenght() => this.End.Subtract(this.Start); // vrací rozdíl mezi koncem a začátkem v datovém typu TimeSpan

        public ProgrammeInfo ProgrammeInfo { get; set; }

        public string ProgrammeNote { get; set; }

        public IList<Person> Talkers { get; }

        /// <summary>
        /// Filled from every Programmeline whose ProgrammeItems contains this session, so it can
        /// hold several lines, or none, and cannot be set directly.
        /// </summary>
        [Backlink(nameof(FestApp.ProgrammeModule.Programmeline.ProgrammeItems))]
        public IQueryable<Programmeline> Programmeline { get; }
    }
}
