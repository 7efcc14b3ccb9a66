// Test helper: the app on a fresh install, started as the launcher starts it, and the user's
// hands on its screen.
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using FestApp.Droid;
using FestApp.ProgrammeModule.Models;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FestApp.Tests
{
    public sealed class Phone
    {
        public Phone()
        {
            Install(Directory.CreateTempSubdirectory("festapp-").FullName);
            Environment.SetEnvironmentVariable("FESTAPP_DEVICE_OFFLINE", null);
            Environment.SetEnvironmentVariable("FESTAPP_FIREBASE_DATABASE", null);
            Environment.SetEnvironmentVariable("FESTAPP_API_URL", FestivalServer.BaseUrl);
            while (PopupNavigation.Instance.PopupStack.Count > 0)
                PopupNavigation.Instance.PopAsync();
        }

        public string Home { get; private set; }

        public MainActivity Activity { get; private set; }

        public App App => (App)Xamarin.Forms.Application.Current;

        public MainPage MainPage => App.MainPage as MainPage;

        public string Screen => Xamarin.Forms.Platform.Android.Screen.Render();

        /// <summary>
        /// Starts the app in a new process, as the launcher does.
        /// </summary>
        public Phone Start()
        {
            Looper.PrepareMainLooper();
            Activity = (MainActivity)new Instrumentation().StartActivitySync(new Intent(Application.Context, typeof(MainActivity)));
            RunUntilIdle();
            return this;
        }

        /// <summary>
        /// Starts the app on a later start: a programme with one session is stored.
        /// </summary>
        public Phone StartWithStoredProgramme()
        {
            new RealmDatabaseClient().SaveNewProgramme(Programmes.Create(1, ("Sál", new[] { Programmes.Session("1", "Zahájení", DateTimeOffset.Now.AddDays(3), TimeSpan.FromHours(1)) })));
            return Start();
        }

        /// <summary>
        /// Starts the app again in a new process that finds only what the last one left on disk.
        /// </summary>
        public Phone Restart()
        {
            var home = Directory.CreateTempSubdirectory("festapp-").FullName;
            foreach (var file in Directory.GetFiles(Home, "*", SearchOption.AllDirectories))
            {
                var copy = Path.Combine(home, Path.GetRelativePath(Home, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
            Install(home);
            return Start();
        }

        public void WaitFor(string text, int seconds = 10)
        {
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (!Screen.Contains(text))
            {
                Assert.True(DateTime.UtcNow < until, $"'{text}' did not show on:\n{Screen}");
                Looper.MainLooper.RunNext(TimeSpan.FromMilliseconds(50));
            }
            RunUntilIdle();
        }

        public void Tap(string text, int occurrence = 0)
        {
            Assert.True(Xamarin.Forms.Platform.Android.Screen.Tap(text, occurrence), $"Nothing to tap: '{text}' on:\n{Screen}");
            RunUntilIdle();
        }

        public void Type(int field, string text)
        {
            Assert.True(Xamarin.Forms.Platform.Android.Screen.Type(field, text));
            RunUntilIdle();
        }

        public void RunUntilIdle()
        {
            while (Looper.MainLooper.RunNext(TimeSpan.FromMilliseconds(150)))
            {
            }
        }

        /// <summary>
        /// The lines of the screen from the first that holds the text on.
        /// </summary>
        public string[] LinesFrom(string text)
        {
            return Screen.Split(Environment.NewLine).SkipWhile(line => !line.Contains(text)).ToArray();
        }

        private void Install(string home)
        {
            Home = home;
            Environment.SetEnvironmentVariable("HOME", home);
        }
    }
}
