using Android.App;
using Firebase.Iid;
using Firebase.Messaging;

namespace FestApp.Droid
{
    [Service]
    [IntentFilter(new[] { "com.google.firebase.INSTANCE_ID_EVENT" })]
    public class ApplicationFirebaseIIDService : FirebaseInstanceIdService
    {
        // Runs whenever the instance ID token is refreshed, so the topic subscription is renewed
        // each time the device gets a new token.
        public override void OnTokenRefresh()
        {
            // here we subscribe the phone to "CalviVia2019Notification" topic
            // we can initiate other topic instances as well
            this.SubscribeTopic("CalviVia2019Notification");
        }

        public void SubscribeTopic(string topic)
        {
            FirebaseMessaging.Instance.SubscribeToTopic(topic);
        }
    }
}
