/*
 * Tests RealmDatabaseClient on its own. A fresh store reports a default change time and version 0.
 * A second saved programme replaces the first completely, including places, sessions and people.
 * The change time and version then come from the newer programme.
 */
using System;
using System.Linq;
using FestApp.ProgrammeModule;
using FestApp.ProgrammeModule.Models;
using Realms;
using Xunit;

namespace FestApp.Tests
{
    public class StorageTests
    {
        [Fact]
        public void SavedProgrammeReplacesTheStoredOneAndAnswersItsChangeTimeAndVersion()
        {
            new Phone().Start();
            var client = new RealmDatabaseClient();
            // Nothing is stored yet, so the change time is default(DateTimeOffset) and the version
            // is 0.
            Assert.Equal(default, client.GetProgrammeLastChangeTime());
            Assert.Equal(0, client.GetLastProgrammeVersion());

            var start = DateTimeOffset.Now.AddDays(1);
            Assert.True(client.SaveNewProgramme(Programmes.Create(3,
                ("Sál A", new[] { Programmes.Session("1", "Manga", start, TimeSpan.FromHours(1), talker: "Jana"), Programmes.Session("2", "Kvíz", start, TimeSpan.FromHours(1)) }),
                ("Sál B", new[] { Programmes.Session("3", "Origami", start, TimeSpan.FromHours(1), talker: "Jana") }))));
            var newer = Programmes.Create(4, ("Sál C", new[] { Programmes.Session("4", "Beseda", start, TimeSpan.FromHours(1)) }));
            // A fixed value, so the later equality check shows the stored LastUpdate rather than a
            // time close to now.
            newer.LastUpdate = new DateTimeOffset(2019, 10, 20, 10, 0, 0, TimeSpan.FromHours(2));
            Assert.True(client.SaveNewProgramme(newer));

            var realm = Realm.GetInstance();
            Assert.Equal("Sál C", realm.All<Place>().Single().Name);
            Assert.Equal("4", realm.All<ProgrammeSession>().Single().ID);
            // The first programme's talker "Jana" is gone, although the newer programme has no
            // talkers at all.
            Assert.Empty(realm.All<Person>());
            Assert.Equal(newer.LastUpdate, client.GetProgrammeLastChangeTime());
            Assert.Equal(4, client.GetLastProgrammeVersion());
        }
    }
}
