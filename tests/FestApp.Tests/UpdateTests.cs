/*
 * Tests the manual update dialog from the alternative view. A first check finds the programme
 * current. After the server data is rewritten with a higher version, the dialog offers an update
 * that stores the newer programme and lists the added session. Once the server is disposed, the
 * check shows a failure text.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using FestApp.ProgrammeModule;
using Realms;
using Xunit;

namespace FestApp.Tests
{
    public class UpdateTests
    {
        [Fact]
        public void UpdateChecksTheVersionStoresANewerProgrammeAndRebuildsThePage()
        {
            var later = DateTimeOffset.Now.AddDays(2);
            using var server = new FestivalServer(FestivalServer.Data((51, 42, 11, later, later.AddHours(1))));
            var phone = new Phone().Start();
            phone.WaitFor("# Právě probíhá");
            phone.Tap("Alternativní zobrazení programu");
            phone.WaitFor("Jak se kreslí manga");

            phone.Tap("Aktualizace dat o programu");
            phone.WaitFor("Program je aktuální.");
            // Closes the dialog so the next tap reaches the page underneath.
            phone.Tap("af_cancel");

            var newer = FestivalServer.Data((51, 42, 11, later, later.AddHours(1)), (52, 46, 12, later.AddHours(2), later.AddHours(3)));
            // Raises the version in the data the server will send, so the next check sees a newer
            // programme.
            newer["versions"][0]["version"] = 2;
            server.Write(newer);
            phone.Tap("Aktualizace dat o programu");
            phone.WaitFor("K dispozici je novější verze programu.");
            phone.Tap("aktualizovat program");
            phone.WaitFor("Kvíz");
            Assert.Contains("# Alternativní zobrazení programu", phone.Screen);
            Assert.Equal(6, Realm.GetInstance().All<Programme>().Single().Version);
            phone.Tap("af_cancel");

            // With the server gone, the version check cannot reach it.
            server.Dispose();
            phone.Tap("Aktualizace dat o programu");
            phone.WaitFor("Nepodařilo se zjistit stav programu.");
        }
    }
}
