/*
 * Builds a programme feed page with one predicate that keeps sessions running now with at least
 * five minutes left, or sessions starting within the next hour.
 */
using System;

using FestApp.ViewModels;
using FestApp.ProgrammeModule;
using Xamarin.Forms;
using FestApp.ProgrammeModule.Views;

namespace FestApp
{
    class NowProgrammePageFactory : IPageFactory
    {
        public NowProgrammePageFactory()
        {

        }

        public Page CreatePage()
        {
            return new ProgrammeFeedPage("Právě probíhá", "Právě neprobíhá žádný program", new Predicate<ProgrammeSession>[] { (session) =>
            {
                // Example at 10:00: a session from 9:00 to 10:03 fails both clauses and is
                // excluded, while one starting at 10:45 passes the second clause.
                return (session.Start <= DateTimeOffset.Now && session.End >= (DateTimeOffset.Now + new TimeSpan(0, 5, 0))) ||
                       (session.Start >= DateTimeOffset.Now && session.Start <= (DateTimeOffset.Now + new TimeSpan(1, 0, 0)));
            } });
        }
    }
}
