// Test helper: programmes of the festival's year 1 built as the net clients build them.
using System;
using FestApp.ProgrammeModule;

namespace FestApp.Tests
{
    /// <summary>
    /// Builds programmes in memory for tests to pass to RealmDatabaseClient.SaveNewProgramme.
    /// </summary>
    public static class Programmes
    {
        /// <summary>
        /// Adds one Programmeline per tuple. The line ID, Place ID and Place name are all the venue
        /// string. The programme ID is always "1" and LastUpdate is the current time.
        /// </summary>
        public static Programme Create(int version, params (string Venue, ProgrammeSession[] Sessions)[] lines)
        {
            var programme = new Programme { ID = "1", EventOccurenceId = 1, Version = version, LastUpdate = DateTimeOffset.Now };
            foreach (var (venue, sessions) in lines)
            {
                var line = new Programmeline { ID = venue, TargetPlace = new Place { ID = venue, Name = venue } };
                foreach (var session in sessions)
                    line.ProgrammeItems.Add(session);
                programme.ProgrammeLines.Add(line);
            }
            return programme;
        }

        /// <summary>
        /// End is start + length. Every session is of type Talk, and its annotation is "O "
        /// followed by the title and a full stop.
        /// </summary>
        public static ProgrammeSession Session(string id, string title, DateTimeOffset start, TimeSpan length, string category = "", string talker = null)
        {
            var session = new ProgrammeSession
            {
                ID = id,
                Start = start,
                End = start + length,
                ProgrammeNote = "",
                ProgrammeInfo = new ProgrammeInfo { ID = id, Title = title, Anotation = $"O {title}.", Category = category, Type = ProgrammeType.Talk },
            };
            // A non-null talker becomes a Person whose ID and FirstName are both that string. With
            // null, Talkers stays empty.
            if (talker != null)
                session.Talkers.Add(new Person { ID = talker, FirstName = talker });
            return session;
        }
    }
}
