/*
 * Tests for push notifications, topic subscription and error logging. Each test starts the app
 * with a stored programme, so no download is needed first. The first test hands messages straight
 * to the messaging service, taps the resulting notification, and checks that the messages page
 * reads a JSON file under Home/Documents.
 */
using System;
using System.IO;
using System.Linq;
using FestApp.Droid;
using Firebase.Messaging;
using Xunit;

namespace FestApp.Tests
{
    public class PushTests
    {
        [Fact]
        public void TappedPushNotificationOpensTheStoredMessagesOldestFirst()
        {
            var phone = new Phone().StartWithStoredProgramme();
            // A message with no title or body posts no notification.
            new ApplicationFirebaseMessagingService().OnMessageReceived(new RemoteMessage());
            Assert.DoesNotContain("(notification", phone.Screen);
            // The title is a single space, and the notification shows "FestApp" in its place.
            new ApplicationFirebaseMessagingService().OnMessageReceived(new RemoteMessage(" ", "Nikdo nic neposlal"));
            Assert.Contains("FestApp: Nikdo nic neposlal", phone.Screen);
            phone.Tap("Nikdo nic neposlal");
            phone.WaitFor("# Zprávy");
            Assert.Contains("Zatím jsme neposlali žádnou zprávu.", phone.Screen);
            // The body of a push message is not listed on the messages page. Only the stored
            // messages are shown.
            Assert.DoesNotContain("Nikdo nic neposlal", phone.Screen);

            // The keys c, a and b carry timestamps 50, 200 and 100. The expected order is Úvod,
            // První, Druhá, so entries are sorted by timestamp, not by key. An entry without a
            // body has no second line.
            File.WriteAllText(Path.Combine(phone.Home, "Documents", "firebase-database.json"), @"{""notifications"": {""CalviVia2019"": {
                ""c"": {""title"": ""Úvod"", ""timestamp"": 50},
                ""a"": {""title"": ""Druhá"", ""body"": ""Později"", ""timestamp"": 200},
                ""b"": {""title"": ""První"", ""body"": ""Dříve"", ""timestamp"": 100}}}}");
            new ApplicationFirebaseMessagingService().OnMessageReceived(new RemoteMessage("Program", "Kvíz začíná"));
            phone.Tap("Program: Kvíz začíná");
            phone.WaitFor("- První");
            Assert.Equal(new[] { "- Úvod", "- První", "  Dříve", "- Druhá", "  Později" }, phone.LinesFrom("- Úvod").Take(5));
        }

        [Fact]
        public void TokenRefreshSubscribesTheMessageTopic()
        {
            new Phone().StartWithStoredProgramme();
            new ApplicationFirebaseIIDService().OnTokenRefresh();
            Assert.Contains("CalviVia2019Notification", FirebaseMessaging.Instance.Topics);
        }

        [Fact]
        public void ErrorsAndEventsReachTheCrashLog()
        {
            new Phone().StartWithStoredProgramme();
            var log = new StringWriter();
            // Console.Error is restored in finally, so later tests write to the real stream even
            // if a call throws.
            var error = Console.Error;
            Console.SetError(log);
            try
            {
                Factory.Logger().ReportException(new InvalidOperationException("Sál nenalezen"));
                Factory.Logger().LogEvent("Program uložen");
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Contains("InvalidOperationException: Sál nenalezen", log.ToString());
            Assert.Contains("Program uložen", log.ToString());
        }
    }
}
