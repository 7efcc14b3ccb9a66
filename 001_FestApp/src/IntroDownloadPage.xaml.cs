/*
 * Shows an intro page bound to the programme download view model, and starts the download when the
 * page is constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IntroDownloadPage : ContentPage
    {
        public IntroDownloadPage(ProgrammeDownloadViewModel viewModel)
        {
            this.InitializeComponent();

            this.BindingContext = viewModel;
            
            // Runs after the binding context is set, so the bound controls can show state changes
            // made by the command.
            viewModel.TryDownloadProgrammeCommand.Execute(null);
        }
    }
}
