/*
 * Connects to Firebase Realtime Database to store programme feedback and to read notifications
 * once. The other methods use the default FirebaseApp that StartService initializes. Feedback is
 * written under a path keyed by programme, user and send time. Notifications are read ordered by
 * timestamp and passed one child at a time through a listener to the OnNotificationAdded handler.
 * Failures are reported, and methods that return a bool return false.
 */
using Android.App;
using Firebase;
using Firebase.Database;
using FestApp.Feedback;
using System;
using FestApp._TMP;
using FestApp.Log;
using Java.Lang;
using Android.Runtime;

namespace FestApp.Droid
{
    public class RemoteDatabaseClient : IRemoteDatabaseClient
    {
        public EventHandler OnNotificationAdded { get; set; }

        public bool StartService()
        {
            try
            {
                FirebaseApp.InitializeApp(Application.Context);

                FirebaseDatabase database = FirebaseDatabase.GetInstance(FirebaseApp.Instance);

                // Persistence keeps a local disk copy, so writes made offline are queued and sent
                // later. The SDK accepts this setting only before the database is first used,
                // which is why it comes right after GetInstance.
                database.SetPersistenceEnabled(true);

                database.GetReference("");
            }
            catch (System.Exception ex)
            {
                new ApplicationReportService().ReportException(ex);
                return false;
            }

            return true;
          }

        public bool StoreFeedback(string userID, ProgrammeFeedback feedback)
        {
            try
            {
                FirebaseDatabase database = FirebaseDatabase.GetInstance(FirebaseApp.Instance);

                //Top-level reference all feedbacks are stored under
                DatabaseReference firebaseReference = database.GetReference("ProgrammeFeedback").Child("CalviVia2019");


                //Separate feedbacks by programme and user and feedback_time_in_unix time
                //This lets multiple feedbacks be submitted by the same programme. Each feedback gets distinct timestamp in milliseconds
                DatabaseReference feedbackReference = firebaseReference.Child($"programme_{feedback.programmeID}").Child($"user_{userID}").Child($"{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()}");


                // As an example, programmeID 5 and userID "abc" give the path
                // ProgrammeFeedback/CalviVia2019/programme_5/user_abc/<milliseconds>. The ratings
                // are stored there as strings.
                JavaDictionary<string, string> propertiesToStore = new JavaDictionary<string, string>()
                {
                    { "FunRating", feedback.FunRating.ToString() },
                    { "InformationRating", feedback.InformationRating.ToString() },
                    { "Comment", feedback.Comment }
                };

                // SetValue starts the write without waiting for it, so a true result means the
                // write was issued, not that the server has it.
                feedbackReference.SetValue(propertiesToStore);
            }
            catch (System.Exception ex)
            {
                new ApplicationReportService().ReportException(ex);

                return false;
            }

            return true;
        }

        public void LoadNotifications()
        {
            try
            {
                Query orderedQuery = FirebaseDatabase.GetInstance(FirebaseApp.Instance).GetReference("notifications").Child("CalviVia2019").OrderByChild("timestamp");

                // Each listener call is raised again as OnNotificationAdded, with this client as
                // sender. The handler is read when the event fires, so a handler set after this
                // call still receives the data.
                NotificationsValueEventListener listener = new NotificationsValueEventListener(OnChange: (object sender, EventArgs e) =>
                {
                    OnNotificationAdded?.Invoke(this, e);
                });

                // A single-value listener fires once with the current data and then detaches, so
                // later additions need another LoadNotifications call.
                orderedQuery.AddListenerForSingleValueEvent(listener);
            
            }
            catch (System.Exception ex)
            {
                new ApplicationReportService().ReportException(ex);
            }

            

        }
    }

    /// <summary>
    /// Turns one snapshot of the notifications node into one event per child, in the query's
    /// timestamp order.
    /// </summary>
    public class NotificationsValueEventListener : Java.Lang.Object, IValueEventListener
    {
        private EventHandler OnNotificationAdded;

        public NotificationsValueEventListener(EventHandler OnChange)
        {
            this.OnNotificationAdded = OnChange;
        }


        public void OnCancelled(DatabaseError error)
        {
            // A cancelled read, such as one refused by security rules, is reported and raises no
            // events.
            new ApplicationReportService().ReportException(error.ToException());
        }

        public void OnDataChange(DataSnapshot snapshot)
        {
            // An empty node has a null Value, so no events are raised.
            if (this.OnNotificationAdded != null && snapshot.Value != null)
            {
                foreach (var item in snapshot.Children.ToEnumerable())
                {
                    MyNotificationData data = new MyNotificationData();

                    // Each child is expected to be a map holding "title" and "body"; a missing one,
                    // or a child that is no map, leaves its text null.
                    JavaDictionary values = item.Value as JavaDictionary;
                    data.Title = values?["title"]?.ToString();
                    data.Message = values?["body"]?.ToString();

                   this.OnNotificationAdded.Invoke(this, new NotificationEventArgs(data));
                }
            }
        }
    }
}
