/*
 * Shows a popup that starts a programme freshness check through its view model when it is built.
 * When a download succeeds, it rebuilds the main page's detail navigation. Tapping the background
 * or the cancel icon closes it through the popup navigation service.
 */
using System.Threading.Tasks;
using FestApp.ProgrammeModule.Models;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgrammeRefreshPopup : BasePopupPage
    {
        public ProgrammeRefreshPopup(IProgrammeManager programmeManager)
        {
            InitializeComponent();
            var viewModel = new ProgrammeDownloadViewModel(programmeManager);
            BindingContext = viewModel;
            // The handler is subscribed before the command runs, so a download that finishes
            // during Execute still reaches it.
            viewModel.ProgrammeSuccessfulyDownloaded += OnSuccessfullProgrammeDownload;
            viewModel.TryCheckFreshnessCommand.Execute(null);
        }

        private void OnSuccessfullProgrammeDownload(object sender, System.EventArgs args)
        {
            var main = Application.Current.MainPage as MainPage;
            var first = main.Detail.Navigation.NavigationStack[0];
            // Both actions are queued on the main thread in order. The new page is inserted
            // beneath the current root, and popping to root then leaves it as the only page.
            Device.BeginInvokeOnMainThread(()=>{main.Detail.Navigation.InsertPageBefore(main.LastUsedFactory.CreatePage(),first);});
            Device.BeginInvokeOnMainThread(async()=>
            {
                await main.Detail.Navigation.PopToRootAsync();
            });
            
        }

        protected override bool OnBackgroundClicked()
        {
            // Blocks until the popup is removed, before the base handler runs.
            Task.Run(async () =>
            {
                await PopupNavigation.Instance.PopAsync();
            }
            ).Wait();
            return base.OnBackgroundClicked();
        }

        protected async void OnCancelIconClick(object sender, System.EventArgs args)
        {
	        await PopupNavigation.Instance.PopAsync();
        }
    }
}
