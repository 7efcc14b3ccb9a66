// Stand-in for Firebase Cloud Messaging and Instance ID (not served here): the services that
// receive push messages and token refreshes, the topics subscribed, and the install's id.
using System;
using System.Collections.Generic;
using System.IO;
using Android.App;

namespace Firebase.Messaging
{
    public class FirebaseMessagingService : Service
    {
        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }
    }

    /// <summary>
    /// A push message with its notification part, or a data-only one without it.
    /// </summary>
    public class RemoteMessage : Java.Lang.Object
    {
        private readonly Notification notification;

        public RemoteMessage()
        {
        }

        public RemoteMessage(string title, string body)
        {
            notification = new Notification { Title = title, Body = body };
        }

        public Notification GetNotification() => notification;

        public class Notification
        {
            public string Title { get; internal set; }
            public string Body { get; internal set; }
        }
    }

    public class FirebaseMessaging : Java.Lang.Object
    {
        private readonly HashSet<string> topics = new HashSet<string>();

        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public IReadOnlyCollection<string> Topics
        {
            get { lock (topics) return new List<string>(topics); }
        }

        public void SubscribeToTopic(string topic)
        {
            lock (topics) topics.Add(topic);
        }
    }
}

namespace Firebase.Iid
{
    public class FirebaseInstanceIdService : Service
    {
        public virtual void OnTokenRefresh()
        {
        }
    }

    /// <summary>
    /// The id of this install: made once and kept in the user's personal folder.
    /// </summary>
    public class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public string Id
        {
            get
            {
                var file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), "firebase-instance-id");
                lock (this)
                {
                    if (!File.Exists(file))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(file));
                        File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                    }
                    return File.ReadAllText(file);
                }
            }
        }
    }
}
