// Stand-in for the Android support library (not served here): builds a notification.
using Android.App;
using Android.Content;
using Android.Graphics;

namespace Android.Support.V4.App
{
    public class NotificationCompat
    {
        public class Builder
        {
            private readonly Notification notification = new Notification();
            private string bigText;

            public Builder(Context context, string channelId)
            {
            }

            /// <summary>
            /// The icon is ignored and the notification keeps none, unlike Android's builder, which
            /// stores it.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;

            public Builder SetLargeIcon(Bitmap icon) => this;

            public Builder SetContentTitle(string title)
            {
                notification.ContentTitle = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                notification.ContentText = text;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                notification.ContentIntent = intent;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                notification.AutoCancel = autoCancel;
                return this;
            }

            public Builder SetStyle(BigTextStyle style)
            {
                bigText = style.Text;
                return this;
            }

            /// <summary>
            /// The expanded notification shows the big text in place of the content text.
            /// </summary>
            public Notification Build()
            {
                // The content text is overwritten, so the collapsed text is lost, unlike Android,
                // which keeps both texts.
                notification.ContentText = bigText ?? notification.ContentText;
                return notification;
            }
        }

        public class BigTextStyle
        {
            internal string Text { get; private set; }

            public BigTextStyle BigText(string text)
            {
                Text = text;
                return this;
            }
        }
    }
}
