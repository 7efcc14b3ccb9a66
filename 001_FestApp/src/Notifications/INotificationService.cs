/*
 * Contract for showing a notification immediately or scheduling one for a given moment.
 */
using System;

namespace FestApp.Notifications
{
    public interface INotificationService
    {
        bool ScheduleNotification(DateTimeOffset datetime, string title, string message);
        bool DisplayNotification(string title, string message);
    }
}
