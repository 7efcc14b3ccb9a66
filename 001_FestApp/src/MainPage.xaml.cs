/*
 * Hosts the app's master-detail navigation: the constructor puts a NavigationPage in Detail
 * showing the programme page and listens for menu selections. Choosing a normal menu item, or
 * tapping a push notification, makes a freshly created page the new root of that navigation stack.
 * Popup menu items open as overlays instead. LastUsedFactory remembers which factory built the
 * current root page, and errors are passed to the report service rather than thrown.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using FestApp.Menu;
using FestApp._TMP;
using FestApp.ViewModels;
using Rg.Plugins.Popup.Extensions;

namespace FestApp
{
	public partial class MainPage : MasterDetailPage
	{
		public IPageFactory LastUsedFactory { get; private set; } = new NowProgrammePageFactory();

		public MainPage()
		{
			InitializeComponent();

			try
			{
				var nowPageFactory = new NowProgrammePageFactory();

				// Show the first page
				Detail = new NavigationPage();
				// A constructor cannot await, so the push is started and its task discarded.
				_ = Detail.Navigation.PushAsync(nowPageFactory.CreatePage());

				menuListView.ItemSelected += OnMenuItemSelected;
			}
			catch (Exception e)
			{
				DependencyService.Get<IApplicationReportService>().ReportException(e);
			}
		}

		#region Menu handling

		private async void OnMenuItemSelected(object sender, SelectedItemChangedEventArgs args)
		{
			if (!(args.SelectedItem is MasterPageMenuItemViewModel item))
				return;

			IsBusy = false;

			var page = item.TargetPageFactory.CreatePage();

			// reset the selected menu item as it will not be automatically reset
			// when the current menu item is tapped again, deselecting it.
			menuListView.SelectedItem = null;

			// close the masterdetail anyway
			IsPresented = false;
			IsBusy = true;

			try
			{
				if (!item.IsPopup)
				{
					LastUsedFactory = item.TargetPageFactory;

					var oldPage = Detail as NavigationPage;
					var root = oldPage.Navigation.NavigationStack.First();
					// The new page goes under the current root, then pages are popped until it is
					// on top; e.g. stack [A, B] becomes [P, A, B], and popping B then A leaves
					// only P.
					oldPage.Navigation.InsertPageBefore(page, root);
					while (oldPage.CurrentPage != oldPage.Navigation.NavigationStack[0])
					{
						await oldPage.PopAsync(true);
					}

					return;
				}

				await Navigation.PushPopupAsync(page as Rg.Plugins.Popup.Pages.PopupPage);
			}
			catch (Exception e)
			{
				DependencyService.Get<IApplicationReportService>().ReportException(e);
			}
			finally
			{
				IsBusy = false;
			}
		}

		public async void OnPushNotificationClicked()
		{
			IsBusy = true;

			try
			{
				LastUsedFactory = new DefaultPageFactory(typeof(PushNotificationsHistoryPage));

				var oldPage = Detail.Navigation.NavigationStack.First();
				// Same swap as for menu items: PopToRootAsync removes everything above the
				// inserted page, leaving it as the only page.
				Detail.Navigation.InsertPageBefore(LastUsedFactory.CreatePage(), oldPage);
				await Detail.Navigation.PopToRootAsync();
			}
			catch (Exception e)
			{
				DependencyService.Get<IApplicationReportService>().ReportException(e);
			}
			finally
			{
				IsBusy = false;
			}
		}
		#endregion
	}
}
