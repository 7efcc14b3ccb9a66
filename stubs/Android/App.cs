// Stand-in for Xamarin.Android (not served here): the application, its activities and services,
// and the part of Android that starts an activity for an intent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.App
{
    public class Application : Context
    {
        private static Application context;

        private Application(string label)
        {
            ApplicationInfo = new ApplicationInfo { NonLocalizedLabel = label };
        }

        /// <summary>
        /// The installed app's context; its label comes from the AndroidManifest.xml beside it.
        /// </summary>
        public static Context Context
        {
            get
            {
                if (context == null)
                {
                    var manifest = Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml");
                    XNamespace android = "http://schemas.android.com/apk/res/android";
                    context = new Application(File.Exists(manifest)
                        ? (string)XDocument.Load(manifest).Root.Element("application")?.Attribute(android + "label")
                        : null);
                }
                return context;
            }
        }

        public override Context ApplicationContext => this;

        public override ApplicationInfo ApplicationInfo { get; }

        public override Resources Resources { get; } = new Resources();
    }

    public class Activity : Context
    {
        public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

        public Intent Intent { get; set; }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        /// <summary>
        /// Starts the intent's activity; a single-top activity already on top gets the intent
        /// through OnNewIntent instead.
        /// </summary>
        internal static Activity Launch(Intent intent)
        {
            var running = Looper.MainLooper.Activities;
            var top = running.LastOrDefault();
            // Every mode other than Multiple is treated as single-top here, unlike Android, which
            // also has SingleTask and SingleInstance with their own rules.
            var mode = intent.Component.GetCustomAttribute<ActivityAttribute>()?.LaunchMode ?? LaunchMode.Multiple;
            if (top != null && top.GetType() == intent.Component && mode != LaunchMode.Multiple)
            {
                top.OnNewIntent(intent);
                return top;
            }

            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            running.Add(activity);
            // The bundle is always null and no OnStart or OnResume follows, unlike Android, which
            // passes the saved state and runs the rest of the lifecycle.
            activity.OnCreate(null);
            return activity;
        }
    }

    /// <summary>
    /// Android's instrumentation: starts an activity as the launcher does.
    /// </summary>
    public class Instrumentation
    {
        /// <summary>
        /// The launch runs at once on the calling thread, while Android's StartActivitySync hands
        /// it to the main thread and waits.
        /// </summary>
        public Activity StartActivitySync(Intent intent) => Activity.Launch(intent);
    }

    public class Service : Context
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 134217728,
    }

    /// <summary>
    /// An intent handed to Android to start later; sending it starts its activity on the main
    /// thread.
    /// </summary>
    public class PendingIntent : Java.Lang.Object
    {
        private readonly Intent intent;

        private PendingIntent(Intent intent)
        {
            this.intent = intent;
        }

        /// <summary>
        /// The context, requestCode and flags are ignored and every call makes a new PendingIntent,
        /// while Android reuses a matching one and, with UpdateCurrent, updates its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent(intent);
        }

        public void Send()
        {
            Looper.MainLooper.Post(() => Activity.Launch(intent));
        }
    }

    public class Notification : Java.Lang.Object
    {
        public string ContentTitle { get; internal set; }
        public string ContentText { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
        public bool AutoCancel { get; internal set; }
    }

    /// <summary>
    /// The notifications posted and not yet dismissed, by id; tapping one sends its intent.
    /// </summary>
    public class NotificationManager : Java.Lang.Object
    {
        private static readonly NotificationManager manager = new NotificationManager();
        private readonly SortedDictionary<int, Notification> posted = new SortedDictionary<int, Notification>();

        /// <summary>
        /// The context is ignored, so every caller shares one manager.
        /// </summary>
        public static NotificationManager FromContext(Context context) => manager;

        public IReadOnlyDictionary<int, Notification> ActiveNotifications
        {
            get { lock (posted) return new Dictionary<int, Notification>(posted); }
        }

        public void Notify(int id, Notification notification)
        {
            lock (posted) posted[id] = notification;
        }

        public void Cancel(int id)
        {
            lock (posted) posted.Remove(id);
        }

        /// <summary>
        /// There is no such method on Android's NotificationManager; it plays the user's tap, and
        /// an id that is not posted throws KeyNotFoundException.
        /// </summary>
        public void Tap(int id)
        {
            var notification = ActiveNotifications[id];
            if (notification.AutoCancel)
                Cancel(id);
            notification.ContentIntent?.Send();
        }
    }
}
