/*
 * Xamarin.Forms page for programme details, whose BindingContext is either a view model passed in
 * or one built from a session ID string.
 */
using FestApp.ProgrammeModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp.ProgrammeModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgrammeDetailView : ContentPage
    {
        /// <summary>
        /// Both public constructors chain here first, so the XAML controls exist before the
        /// BindingContext is assigned.
        /// </summary>
        private ProgrammeDetailView()
        {
            InitializeComponent();
        }

        public ProgrammeDetailView(ProgrammeDetailViewModel viewModel) : this()
        {
            BindingContext = viewModel;
        }

        public ProgrammeDetailView(string programmeSessionID) : this()
        {
            BindingContext = new ProgrammeDetailViewModel(programmeSessionID);
        }
    }
}
