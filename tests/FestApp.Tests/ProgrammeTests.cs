/*
 * Tests that drive the programme screens through Phone and read the rendered screen text. Each
 * test first starts a FestivalServer whose session times are set relative to Now or to a Friday 7
 * to 13 days ahead. Lists compares the known titles found under a heading against an expected
 * list, in order. The tests cover the day pages and venue tabs, the alternative view, the "now"
 * page, favourites kept across a restart, and the detail page.
 */
using System;
using System.Linq;
using FestApp.ProgrammeModule.Models;
using FestApp.ProgrammeModule.ViewModels;
using Realms;
using Xunit;

namespace FestApp.Tests
{
    public class ProgrammeTests
    {
        /// <summary>
        /// The only titles Lists can detect. A title missing from this array is never seen, even if
        /// it appears on the screen.
        /// </summary>
        private static readonly string[] Entries = { "Slavnostní zahájení", "Jak se kreslí manga", "Origami pro začátečníky", "Večerní promítání", "Překládáme titulky", "Kvíz", "Beseda s hosty", "Úklid sálu" };
        /// <summary>
        /// Read once, so every test's relative times are offsets from the same instant.
        /// </summary>
        private static readonly DateTimeOffset Now = DateTimeOffset.Now;

        /// <summary>
        /// Asserts that the page below the heading lists these entries, in this order, and no other.
        /// </summary>
        private static void Lists(Phone phone, string heading, params string[] titles)
        {
            // The text runs from the heading to the end of the screen, so titles under any later
            // heading also count.
            var page = string.Join("\n", phone.LinesFrom($"# {heading}"));
            // The known titles present in the text, sorted by where they first appear. For
            // example, Lists(phone, "Malý sál", "Kvíz", "Origami pro začátečníky") passes only if
            // these two are the only known titles found and "Kvíz" comes first.
            Assert.Equal(titles, Entries.Where(page.Contains).OrderBy(page.IndexOf));
        }

        [Fact]
        public void DayPagesShowEachVenuesSessionsOfThatDayByStart()
        {
            // (Friday - today + 7) % 7 gives the days until the next Friday, 0 to 6. Adding 7 puts
            // the date 7 to 13 days ahead. For example, on a Wednesday (3): (5 - 3 + 7) % 7 = 2,
            // plus 7 = 9 days.
            var friday = DateTime.Today.AddDays(7 + ((int)DayOfWeek.Friday - (int)DateTime.Today.DayOfWeek + 7) % 7);
            // Builds a local time from that Friday's midnight. For example, At(1, 1, 30) is
            // Saturday at 01:30.
            DateTimeOffset At(int day, int hour, int minute = 0) => new DateTimeOffset(friday.AddDays(day).AddHours(hour).AddMinutes(minute));
            using var server = new FestivalServer(FestivalServer.Data(
                (51, 42, 11, At(0, 18), At(0, 19)),
                (52, 44, 13, At(0, 23), At(1, 1, 30)),
                (53, 45, 12, At(0, 23, 30), At(1, 0, 3)),
                (54, 43, 12, At(1, 10), At(1, 11)),
                (55, 46, 12, At(1, 9), At(1, 9, 30)),
                (56, 47, 11, At(1, 23), At(2, 0, 30)),
                (57, 48, 11, At(2, 9), At(2, 10))));
            var phone = new Phone().Start();
            phone.WaitFor("# Právě probíhá");

            phone.Tap("Sobota");
            // The three lines after the day heading are the venue tabs. "*" marks the selected
            // tab, which is the first one.
            Assert.Equal(new[] { "(tab *) Velký sál", "(tab) Malý sál", "(tab) Promítací sál" }, phone.LinesFrom("# Sobota").Skip(1).Take(3));
            Lists(phone, "Velký sál", "Beseda s hosty");
            phone.Tap("(tab) Malý sál");
            Lists(phone, "Malý sál", "Kvíz", "Origami pro začátečníky");
            phone.Tap("(tab) Promítací sál");
            Lists(phone, "Promítací sál", "Večerní promítání");

            phone.Tap("Neděle");
            Lists(phone, "Velký sál", "Beseda s hosty", "Úklid sálu");
            phone.Tap("(tab) Malý sál");
            // On Sunday no session is listed under "Malý sál", so the page shows its empty-state
            // text.
            Assert.Contains("Zde není žádný program", phone.Screen);

            phone.Tap("Pátek");
            phone.Tap("(tab) Malý sál");
            Lists(phone, "Malý sál", "Překládáme titulky");
        }

        [Fact]
        public void AlternativeViewListsTheSessionsNotEndedWithTheirPlaces()
        {
            using var server = new FestivalServer(FestivalServer.Data(
                (51, 42, 11, Now.AddHours(-3), Now.AddHours(-2)),
                (52, 46, 12, Now.AddHours(2), Now.AddHours(3)),
                (53, 43, 13, Now.AddMinutes(-30), Now.AddMinutes(30))));
            var phone = new Phone().Start();
            phone.WaitFor("# Právě probíhá");

            phone.Tap("Alternativní zobrazení programu");
            // The session that ended two hours ago is left out, so two of the three titles show.
            Lists(phone, "Alternativní zobrazení programu", "Origami pro začátečníky", "Kvíz");
            var rows = phone.LinesFrom("# Alternativní zobrazení programu");
            // Each title row sits two rows below its place line, which is indented by two spaces.
            Assert.Equal("  Promítací sál", rows[Array.FindIndex(rows, r => r.Contains("Origami")) - 2]);
            Assert.Equal("  Malý sál", rows[Array.FindIndex(rows, r => r.Contains("Kvíz")) - 2]);
        }

        [Fact]
        public void NowShowsSessionsRunningFiveMinutesMoreOrStartingWithinTheHour()
        {
            using var server = new FestivalServer(FestivalServer.Data(
                (51, 42, 11, Now.AddMinutes(-30), Now.AddMinutes(30)),
                (52, 43, 12, Now.AddMinutes(-30), Now.AddMinutes(3)),
                (53, 46, 13, Now.AddMinutes(30), Now.AddMinutes(90)),
                (54, 47, 11, Now.AddHours(2), Now.AddHours(3))));
            var phone = new Phone().Start();
            phone.WaitFor("# Právě probíhá");
            // Only two of the four sessions appear. The one running 30 more minutes and the one
            // starting in 30 minutes are listed. The one ending in 3 minutes and the one starting
            // in 2 hours are not.
            Lists(phone, "Právě probíhá", "Jak se kreslí manga", "Kvíz");
        }

        [Fact]
        public void StarredSessionsStayFavouritesAfterARestartAndListUntilTheyEnd()
        {
            using var server = new FestivalServer(FestivalServer.Data(
                (51, 42, 11, Now.AddHours(1), Now.AddHours(2)),
                (52, 46, 12, Now.AddHours(2), Now.AddHours(3)),
                (53, 43, 13, Now.AddHours(-3), Now.AddHours(-2))));
            var phone = new Phone().Start();
            phone.WaitFor("# Právě probíhá");
            phone.Tap("Oblíbené");
            Assert.Contains("Nemáte uložený žádný oblíbený program.", phone.Screen);

            phone.Tap("Alternativní zobrazení programu");
            // Occurrence 1 is zero-based, so this taps the second unstarred icon.
            phone.Tap("af_favourite_off", 1);
            Assert.Single(phone.LinesFrom("Kvíz"), line => line.Contains("af_favourite_on"));
            // Stars a session through the view model without the screen. The next Lists call,
            // which expects only "Kvíz", shows that this favourite is not listed.
            new ProgrammeFeedItemViewModel("53", Realm.GetInstance()).IsFavorited = true;
            phone.Tap("Oblíbené");
            Lists(phone, "Oblíbené", "Kvíz");

            // The restarted process sees only the files copied from Home, so the favourite must
            // have been written to disk.
            phone.Restart();
            phone.Tap("Oblíbené");
            Lists(phone, "Oblíbené", "Kvíz");
            Assert.Contains("af_favourite_on", phone.Screen);
            phone.Tap("af_favourite_off");
            phone.Tap("Oblíbené");
            Assert.Contains("Nemáte uložený žádný oblíbený program.", phone.Screen);
        }

        [Fact]
        public void TappedSessionOpensItsDetail()
        {
            var start = Now.AddDays(1);
            // There is no FestivalServer here. The programme is stored before Start, so the app
            // has its data without downloading.
            var phone = new Phone();
            new RealmDatabaseClient().SaveNewProgramme(Programmes.Create(1, ("Velký sál", new[] { Programmes.Session("1", "Jak se kreslí manga", start, TimeSpan.FromHours(1), "Anime", "Jana Nováková") })));
            phone.Start();

            phone.Tap("Alternativní zobrazení programu");
            phone.Tap("Jak se kreslí manga");
            // Start and end times go through LocalDateTime because the page shows local time. The
            // annotation line comes from the "O {title}." text set by Programmes.Session.
            Assert.Equal(new[]
            {
                "# Detail programu",
                "[img af_prednaska.png]",
                "Velký sál",
                string.Format("{0:ddd d. M. H.mm – }", (DateTimeOffset)start.LocalDateTime),
                string.Format("{0:H.mm}", (DateTimeOffset)start.AddHours(1).LocalDateTime),
                "Jak se kreslí manga",
                "Jana Nováková",
                "O Jak se kreslí manga.",
                "Anime",
            }, phone.LinesFrom("# Detail programu").Take(9));
        }
    }
}
