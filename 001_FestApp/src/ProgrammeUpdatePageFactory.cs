/*
 * Keeps the programme manager passed in at construction and gives it to each refresh popup page it
 * creates.
 */
using FestApp.ViewModels;
using FestApp.ProgrammeModule.Models;
using Xamarin.Forms;
using FestApp.ProgrammeModule.Views;

namespace FestApp
{
    class ProgrammeUpdatePageFactory : IPageFactory
    {
        private IProgrammeManager _programmeManager;

        public ProgrammeUpdatePageFactory(IProgrammeManager programmeManager)
        {
            _programmeManager = programmeManager;
        }

        public Page CreatePage()
        {
            // Each call creates a new popup, and all of them share the same manager.
            return new ProgrammeRefreshPopup(_programmeManager);
        }
    }
}
