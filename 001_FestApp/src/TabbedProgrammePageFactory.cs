/*
 * Stores a title and a set of session predicates, then passes both unchanged to every tabbed
 * programme page it creates.
 */
using System;

using FestApp.ViewModels;
using FestApp.ProgrammeModule;
using Xamarin.Forms;
using FestApp.ProgrammeModule.Views;

namespace FestApp
{
    class TabbedProgrammePageFactory : IPageFactory
    {
        private String title;
        private Predicate<ProgrammeSession>[] selectedSessionsPredicates;

        /// <summary>
        /// With params, callers can list predicates directly. The array is stored as it is, so
        /// every page created receives that same array instance.
        /// </summary>
        public TabbedProgrammePageFactory(String title, params Predicate<ProgrammeSession>[] selectedSessionsPredicates)
        {
            this.title = title;
            this.selectedSessionsPredicates = selectedSessionsPredicates;
        }

        public Page CreatePage()
        {
            return new TabbedProgrammePage(title, selectedSessionsPredicates);
        }
    }
}
