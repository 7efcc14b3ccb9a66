/*
 * Remote store contract: save a user's programme feedback, start the service, load notifications,
 * signal added ones.
 */
using FestApp.Feedback;
using FestApp.ProgrammeModule.Models;
using System;

namespace FestApp
{
    public interface IRemoteDatabaseClient
    {
        bool StoreFeedback(string userID, ProgrammeFeedback feedback);

        bool StartService();
        void LoadNotifications();

        EventHandler OnNotificationAdded { get; set; }
    }
}
