/*
 * Posts Android notifications built with NotificationCompat, either at once or after a delay. Both
 * display overloads end in the three-argument one, which builds the notification and posts it.
 * Each posting takes its ID from a static counter shared by all instances, so a new notification
 * does not replace an earlier one. Failures are reported and returned as false.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using FestApp.Notifications;
using System;
using System.Threading.Tasks;

namespace FestApp.Droid
{
    public class NotificationService : INotificationService
    {

        /// <summary>
        /// This is static so IDs keep rising across the separate instances created per message,
        /// starting from zero in each process.
        /// </summary>
        private static int nextID = 0;

        /// <summary>
        /// Shows the notification at the given time while the app runs; a time already past shows
        /// it at once.
        /// </summary>
        public bool ScheduleNotification(DateTimeOffset datetime, string title, string message)
        {
            var delay = datetime - DateTimeOffset.Now;
            // A time already past gives a negative delay, which is clamped to zero because
            // Task.Delay rejects negative spans. The notification is then posted from a
            // thread-pool continuation.
            Task.Delay(delay > TimeSpan.Zero ? delay : TimeSpan.Zero).ContinueWith(_ => DisplayNotification(message, title));
            return true;
        }

        public bool DisplayNotification(string message, string title)
        {
            return this.DisplayNotification(message, title, null);
        }

        public bool DisplayNotification(string message, string title, Intent intent)
        {
            try
            {
                NotificationManager notificationManager = NotificationManager.FromContext(Android.App.Application.Context);

                notificationManager.Notify(nextID++, BuildNotification(message, title, intent));

                return true;

            }
            catch (Exception ex)
            {
                new ApplicationReportService().ReportException(ex);
                return false;
            }
        }

        private Android.App.Notification BuildNotification(string message, string title, Intent intent)
        {
            // A null or blank title falls back to the app's non-localized label.
            string nonNullTitle = string.IsNullOrWhiteSpace(title) ? Application.Context.ApplicationInfo.NonLocalizedLabel.ToString() : title;
            // Without an intent, tapping the notification opens nothing. Request code 0 with
            // UpdateCurrent means a later matching intent replaces the extras of the earlier
            // pending one.
            PendingIntent pendingIntent = (intent != null) ? PendingIntent.GetActivity(Application.Context, 0, intent, PendingIntentFlags.UpdateCurrent) : null;


            NotificationCompat.Builder builder = new NotificationCompat.Builder(Application.Context, "default")
                .SetSmallIcon(Resource.Drawable.plus_logo_white)
                .SetLargeIcon(BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.plus_logo_white))
                .SetContentTitle(nonNullTitle)
                .SetContentText(message)
                .SetContentIntent(pendingIntent)
                .SetAutoCancel(true);
                

            if (pendingIntent != null)
            {
                builder.SetContentIntent(pendingIntent);
            }

            // BigTextStyle lets the expanded notification show the whole message instead of one
            // truncated line.
            NotificationCompat.BigTextStyle bigStyle = new NotificationCompat.BigTextStyle();
            bigStyle.BigText(message);

            builder.SetStyle(bigStyle);

            return builder.Build();
        }
    }
}
