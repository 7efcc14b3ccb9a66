/*
 * IPageFactory that saves a header, an empty-feed message and session filter predicates, then
 * passes them unchanged to a new ProgrammeFeedPage on every CreatePage call.
 */
using FestApp.ViewModels;
using System;
using Xamarin.Forms;

namespace FestApp.ProgrammeModule
{
    internal class ProgrammeFeedPageFactory : IPageFactory
    {
        string header;
        string emptySourceMessage;
        /// <summary>
        /// The array is kept by reference, not copied, so later changes to it reach pages created
        /// after that point.
        /// </summary>
        Predicate<ProgrammeSession>[] selectedSessionsPredicates;

        public ProgrammeFeedPageFactory(string header, string emptySourceMessage, Predicate<ProgrammeSession>[] selectedSessionsPredicates)
        {
            this.header = header;
            this.emptySourceMessage = emptySourceMessage;
            this.selectedSessionsPredicates = selectedSessionsPredicates;
        }

        public Page CreatePage() => new FestApp.ProgrammeModule.Views.ProgrammeFeedPage(this.header, this.emptySourceMessage, this.selectedSessionsPredicates); 
    }
}
