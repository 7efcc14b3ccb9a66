/*
 * Builds a ProgrammeDetailView either from a session ID or from an existing
 * ProgrammeDetailViewModel, so a caller uses whichever one it already holds.
 */
using Xamarin.Forms;

namespace FestApp.ProgrammeModule
{
    internal class ProgrammeDetailViewFactory
    {
        public FestApp.ProgrammeModule.Views.ProgrammeDetailView CreatePage(string programmeSessionID) => new FestApp.ProgrammeModule.Views.ProgrammeDetailView(programmeSessionID);

        public FestApp.ProgrammeModule.Views.ProgrammeDetailView CreatePage(FestApp.ProgrammeModule.ViewModels.ProgrammeDetailViewModel viewModel) => new FestApp.ProgrammeModule.Views.ProgrammeDetailView(viewModel);
    }
}
