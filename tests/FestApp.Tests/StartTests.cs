/*
 * Tests of app start. They cover a first start that downloads the whole programme while the server
 * is paused, a failed download followed by a retry, an offline device, and a start with a stored
 * programme. Server() serves three sessions three days ahead, so none of them is running at start.
 * Several tests use RequestCount to check whether the app contacted the server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.Content.PM;
using FestApp.ProgrammeModule;
using Realms;
using Xunit;

namespace FestApp.Tests
{
    public class StartTests
    {
        private static readonly DateTimeOffset Later = DateTimeOffset.Now.AddDays(3);

        private static FestivalServer Server() => new FestivalServer(FestivalServer.Data(
            (51, 42, 11, Later, Later.AddHours(1)),
            (52, 47, 12, Later.AddHours(2), Later.AddHours(3)),
            (53, 44, 13, Later.AddHours(4), Later.AddHours(5))));

        [Fact]
        public void FirstStartDownloadsTheWholeProgrammeThenShowsTheMainScreen()
        {
            using var server = Server();
            var phone = new Phone();
            // SIGSTOP freezes the server process, so the download hangs while the loading text is
            // checked. SIGCONT lets it finish.
            Process.Start("kill", $"-STOP {server.ProcessId}").WaitForExit();
            phone.Start();
            phone.WaitFor("Aktualizujeme program.");
            Process.Start("kill", $"-CONT {server.ProcessId}").WaitForExit();

            phone.WaitFor("# Právě probíhá");
            Assert.Contains("Alternativní zobrazení programu", phone.Screen);
            var realm = Realm.GetInstance();
            // Names are sorted because the order in the store is not part of the check.
            Assert.Equal(new[] { "Malý sál", "Promítací sál", "Velký sál" }, realm.All<Place>().Select(p => p.Name).OrderBy(n => n));
            Assert.Equal(new[] { "51", "52", "53" }, realm.All<ProgrammeSession>().Select(s => s.ID).OrderBy(id => id));
            var talk = realm.Find<ProgrammeSession>("51");
            Assert.Equal("Jak se kreslí manga", talk.ProgrammeInfo.Title);
            Assert.Equal("Přednáška o kresbě.", talk.ProgrammeInfo.Anotation);
            Assert.Equal(ProgrammeType.Talk, talk.ProgrammeInfo.Type);
            Assert.Equal("Velký sál", talk.Programmeline.Single().TargetPlace.Name);
            Assert.Equal(new[] { "Jana Nováková", "Petr Svoboda" }, realm.Find<ProgrammeSession>("52").Talkers.Select(t => t.FirstName));
            Assert.Equal(ProgrammeType.Projection, realm.Find<ProgrammeSession>("53").ProgrammeInfo.Type);
            Assert.Equal(5, realm.All<Programme>().Single().Version);
        }

        [Fact]
        public void FailedDownloadOffersARetryThatDownloadsOnceTheServerIsUp()
        {
            // No server is running yet, so the first download fails and the retry link shows. The
            // server is started only before the tap.
            var phone = new Phone().Start();
            phone.WaitFor("zkusit znovu");
            Assert.Contains("Program se nepodařilo aktualizovat.", phone.Screen);

            using var server = Server();
            phone.Tap("zkusit znovu");
            phone.WaitFor("# Právě probíhá");
        }

        [Fact]
        public void OfflineDeviceRequestsNothingAndLogsIt()
        {
            using var server = Server();
            var log = new StringWriter();
            var error = Console.Error;
            Console.SetError(log);
            try
            {
                var phone = new Phone();
                // Set after the constructor, because the Phone constructor clears this variable.
                Environment.SetEnvironmentVariable("FESTAPP_DEVICE_OFFLINE", "1");
                phone.Start().WaitFor("zkusit znovu");
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Contains("Device not connected to any network.", log.ToString());
            // Zero requests means the offline check stopped the download before any request was
            // sent.
            Assert.Equal(0, server.RequestCount);
        }

        [Fact]
        public void StartWithAStoredProgrammeShowsTheMainScreenAndLetsTheUserTurnTheScreen()
        {
            using var server = Server();
            var phone = new Phone().StartWithStoredProgramme();
            Assert.IsType<MainPage>(phone.App.MainPage);
            Assert.Equal(new[] { "# Elbevio", "- Pátek", "- Sobota", "- Neděle", "- Alternativní zobrazení programu" }, phone.Screen.Split(Environment.NewLine).Take(5));
            Assert.Contains("# Právě probíhá", phone.Screen);
            Assert.Contains("Právě neprobíhá žádný program", phone.Screen);
            // With a stored programme, start sends no request to the server.
            Assert.Equal(0, server.RequestCount);
            Assert.Equal(ScreenOrientation.FullUser, phone.Activity.RequestedOrientation);

            // After a Disappearing/Appearing cycle the orientation is back to FullUser, so showing
            // the main page again resets what was set here.
            phone.Activity.RequestedOrientation = ScreenOrientation.Portrait;
            phone.MainPage.SendDisappearing();
            phone.MainPage.SendAppearing();
            Assert.Equal(ScreenOrientation.FullUser, phone.Activity.RequestedOrientation);
        }
    }
}
