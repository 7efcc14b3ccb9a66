/*
 * Starts the Android app: it sets up Xamarin.Forms, registers the Android implementations of the
 * shared services, starts the remote database client, and then loads the App resolved from the
 * Autofac container. A tapped push notification reaches App.OnPushNotificationClicked by one of
 * two paths. If the tap starts the activity, the intent arrives in OnCreate. If the activity is
 * already on top, it arrives in OnNewIntent.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Autofac;
using FestApp.Notifications;
using Xamarin.Forms;

namespace FestApp.Droid
{
    /// <summary>
    /// With SingleTop, a notification tap while this activity is on top goes to OnNewIntent instead
    /// of creating a second MainActivity.
    /// </summary>
    [Activity(Label = "FestApp", MainLauncher = true, LaunchMode = LaunchMode.SingleTop)]
    public class MainActivity : Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Forms.Init must come before any use of DependencyService or the Forms Application
            // below.
            Forms.Init(this, savedInstanceState);

            // These registrations must come before the Get that follows, or the Get would find no
            // IRemoteDatabaseClient implementation.
            DependencyService.Register<IApplicationReportService, ApplicationReportService>();
            DependencyService.Register<IDeviceOrientationManager, DeviceOrientationManager>();
            DependencyService.Register<INetworkService, NetworkService>();
            DependencyService.Register<IRemoteDatabaseClient, RemoteDatabaseClient>();
            DependencyService.Register<INotificationService, NotificationService>();
            DependencyService.Register<IUserIdentityService, UserIdentityService>();

            // The remote database must start before anything stores feedback or loads messages.
            DependencyService.Get<IRemoteDatabaseClient>().StartService();

            LoadApplication(DependencyContainerConfig.BuildContainer().Resolve<App>());
            // Covers a cold start, where the launching intent itself carries the tapped
            // notification.
            OpenPushNotification(Intent);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            OpenPushNotification(intent);
        }

        /// <summary>
        /// A tapped push notification starts this activity with "google.message_id" in its intent
        /// (see ApplicationFirebaseMessagingService).
        /// </summary>
        private void OpenPushNotification(Intent intent)
        {
            // Intents without the extra, such as a normal launcher start, do nothing, and the call
            // is skipped when the current application is not an App.
            if (intent != null && intent.HasExtra("google.message_id"))
            {
                (Xamarin.Forms.Application.Current as App)?.OnPushNotificationClicked();
            }
        }
    }
}
