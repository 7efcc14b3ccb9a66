/*
 * Shows a titled list of programme sessions selected by the given predicates, with its own message
 * for an empty list, and opens a session's detail page when a row is tapped.
 */
using FestApp.ProgrammeModule.ViewModels;
using Autofac;
using Realms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Linq.Expressions;

namespace FestApp.ProgrammeModule.Views {
	[XamlCompilation(XamlCompilationOptions.Compile)] 
	public partial class ProgrammeFeedPage: ContentPage {
		/// <summary>
		/// The public constructor chains here, so the XAML elements, such as
		/// emptyListSourceMessage, exist before it sets them.
		/// </summary>
		ProgrammeFeedPage() {
			InitializeComponent();
		}

		public ProgrammeFeedPage(String header, String emptySourceMessage, Predicate<ProgrammeSession>[] selectedSessionsPredicates): this() {
			Title = header;
			emptyListSourceMessage.Text = emptySourceMessage;

			// Builds a new container for each page, then resolves the Realm the view model reads
			// from.
			using(var lifetimeScope = DependencyContainerConfig.BuildContainer().BeginLifetimeScope()) {
				var realm = lifetimeScope.Resolve<Realm>();
				BindingContext = new ProgrammeFeedViewModel(selectedSessionsPredicates, realm);
			}
		}

		async void OnListViewItemTapped(Object sender, ItemTappedEventArgs e) {
			(sender as ListView).SelectedItem = null;
			await Navigation.PushAsync(new ProgrammeDetailView((e.Item as ProgrammeFeedItemViewModel).SessionID));
		}

		protected override void OnAppearing() {
			base.OnAppearing();
		}
	}
}
