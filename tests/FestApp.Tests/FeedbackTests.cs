/*
 * Rates a session through the feedback popup and shows that a cancelled popup still keeps the
 * rating in Realm. It then sends the rating twice. With the Firebase database variable pointing at
 * a directory, the popup stays open. With it pointing at a JSON file, the thanks appear and the
 * rating is written under the session's and the user's keys.
 */
using System;
using System.IO;
using System.Linq;
using FestApp.Feedback;
using FestApp.ProgrammeModule.Models;
using Firebase.Iid;
using Newtonsoft.Json.Linq;
using Realms;
using Rg.Plugins.Popup.Services;
using Xunit;

namespace FestApp.Tests
{
    public class FeedbackTests
    {
        [Fact]
        public void RatingIsStoredLocallyThenSentToFirebase()
        {
            var phone = new Phone();
            new RealmDatabaseClient().SaveNewProgramme(Programmes.Create(1, ("Velký sál", new[] { Programmes.Session("7", "Kvíz", DateTimeOffset.Now.AddDays(1), TimeSpan.FromHours(1)) })));
            phone.Start();
            phone.Tap("Alternativní zobrazení programu");
            phone.Tap("Kvíz");
            phone.Tap("poslat zpětnou vazbu");
            // The occurrence picks the row: the first row's good mark and the second row's bad
            // mark are stored below as InformationRating 3 and FunRating 1.
            phone.Tap("af_rate_good", 0);
            phone.Tap("af_rate_bad", 1);
            phone.Type(0, "Skvělé otázky");
            phone.Tap("af_cancel");
            Assert.Empty(PopupNavigation.Instance.PopupStack);

            phone.Tap("poslat zpětnou vazbu");
            var popup = phone.LinesFrom("== popup ==");
            Assert.Contains("[img af_rate_good_on]", popup);
            Assert.Contains("[img af_rate_bad_on]", popup);
            Assert.Contains("[entry] Skvělé otázky", popup);
            var stored = Realm.GetInstance().Find<ProgrammeFeedback>("7");
            Assert.Equal((3, 1, "Skvělé otázky"), (stored.InformationRating, stored.FunRating, stored.Comment));

            Environment.SetEnvironmentVariable("FESTAPP_FIREBASE_DATABASE", phone.Home);
            phone.Tap("ODESLAT");
            Assert.IsType<RatingPopup>(PopupNavigation.Instance.PopupStack.Single());

            Environment.SetEnvironmentVariable("FESTAPP_FIREBASE_DATABASE", Path.Combine(phone.Home, "firebase.json"));
            phone.Tap("ODESLAT");
            Assert.Contains("Děkujeme!", phone.LinesFrom("== popup =="));
            var sent = (JProperty)JObject.Parse(File.ReadAllText(Path.Combine(phone.Home, "firebase.json")))
                ["ProgrammeFeedback"]["CalviVia2019"]["programme_7"][$"user_{FirebaseInstanceId.Instance.Id}"].Single();
            // The key is the send time in Unix milliseconds, so it must fall within the last
            // minute.
            Assert.InRange(long.Parse(sent.Name), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - 60000, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            // The ratings arrive as strings, not numbers.
            Assert.Equal(new JObject { ["FunRating"] = "1", ["InformationRating"] = "3", ["Comment"] = "Skvělé otázky" }, sent.Value);
            phone.Tap("af_cancel");
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }
    }
}
