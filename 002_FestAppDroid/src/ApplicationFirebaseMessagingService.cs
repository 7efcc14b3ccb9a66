using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Messaging;

namespace FestApp.Droid
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class ApplicationFirebaseMessagingService : FirebaseMessagingService
    {
        // Every incoming message with a notification part is turned into a notification, whether
        // the app is in the foreground or not.
        public override void OnMessageReceived(RemoteMessage message)
        {
            ShowNotification(message);
        }

        public void SubscribeTopic(string topic)
        {
            FirebaseMessaging.Instance.SubscribeToTopic(topic);
        }


        private void ShowNotification(RemoteMessage message)
        {
            var notification = message.GetNotification();
            // A data-only message has no notification part, so there is nothing to show.
            if (notification == null)
                return;

            //Screen Access
            var intent = new Intent(ApplicationContext, typeof(MainActivity));
            // Marks the launch intent as coming from a push message; MainActivity can check for
            // this extra.
            intent.PutExtra("google.message_id", string.Empty);

            NotificationService service = new NotificationService();
            service.DisplayNotification(notification.Body, notification.Title, intent);
        }

    }
}
