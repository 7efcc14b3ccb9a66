using System;

namespace FestApp.Log
{
    /// <summary>
    /// Hands one loaded push message to IRemoteDatabaseClient.OnNotificationAdded.
    /// </summary>
    public class NotificationEventArgs : EventArgs
    {
        public NotificationEventArgs(MyNotificationData data)
        {
            Data = data;
        }

        public MyNotificationData Data { get; }
    }
}
