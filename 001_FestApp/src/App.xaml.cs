/*
 * Picks the first page at startup: if the local Realm store already holds a Programme with
 * EventOccurenceId 1, the main page is shown at once; otherwise a download page is shown, and the
 * main page replaces it when the download page's view model raises ProgrammeSuccessfulyDownloaded.
 */
using Autofac;
using FestApp.Menu;
using FestApp.ProgrammeModule;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
    public partial class App : Application
    {
        private IMainPageViewModel _mainPageViewModel;

        public App(IMainPageViewModel mainPageViewModel)
        {
            InitializeComponent();
            _mainPageViewModel = mainPageViewModel;
        }

        private void RunApplication()
        {
            MainPage = new MainPage();
            MainPage.BindingContext = _mainPageViewModel;
            MainPage.Appearing += (sender, args) =>
            {
                Factory.DeviceOrientationService().SetByUser(true);
            };
        }

        protected override void OnStart()
        {
            try
            {
                // Any exception from the store check or page setup is logged and then rethrown.
                if (IsCurrentEventsProgrammeStored())
                {
                    RunApplication();
                }
                else
                {
                    TryDownloadProgramme();
                }
            }
            catch (Exception exception)
            {
                Factory.Logger().ReportException(exception);
                throw;
            }
        }

        private bool IsCurrentEventsProgrammeStored()
        {
            // Each call builds a new container; the scope is disposed when the method returns.
            using (var lifeTimeScope = DependencyContainerConfig.BuildContainer().BeginLifetimeScope())
            {
                // The programme counts as stored when at least one Programme has EventOccurenceId
                // 1.
                return lifeTimeScope.Resolve<Realms.Realm>().All<Programme>().Where(x => x.EventOccurenceId == 1).Count() > 0;
            }

        }

        private void TryDownloadProgramme()
        {
            using (var lifeTimeScope = DependencyContainerConfig.BuildContainer().BeginLifetimeScope())
            {
                // The page stays as MainPage after the scope that resolved it is disposed.
                MainPage = lifeTimeScope.Resolve<IntroDownloadPage>();
                (MainPage.BindingContext as ProgrammeDownloadViewModel).ProgrammeSuccessfulyDownloaded += RunWhenProgrammeDownloaded;
            }
        }

        /// <summary>
        /// Unsubscribes before building the main page, so one subscription builds it once.
        /// </summary>
        void RunWhenProgrammeDownloaded(object sender, EventArgs args)
        {
            (MainPage.BindingContext as ProgrammeDownloadViewModel).ProgrammeSuccessfulyDownloaded -= RunWhenProgrammeDownloaded;
            // RunApplication replaces the UI page, so it is posted to the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                RunApplication();
            });
        }

        protected override void OnSleep()
        {

        }

        protected override void OnResume()
        {

        }

        public void ShowMessage(string message, string title = "")
        {
            try
            {
                // Only errors from posting are caught here; errors inside the posted alert are
                // outside this try.
                Device.BeginInvokeOnMainThread(() =>
                {
                    MainPage.DisplayAlert(
                        title,
                        message,
                        "Zavřít oznámení"
                    );
                });
            }
            catch(Exception ex)
            {
                Factory.Logger().ReportException(ex);
            }
        }

        /// <summary>
        /// Ignored while the current page is not a MainPage, such as the download page.
        /// </summary>
        public void OnPushNotificationClicked()
        {
            (MainPage as MainPage)?.OnPushNotificationClicked();
        }
    }
}
