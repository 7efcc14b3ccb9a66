/*
 * Code-behind for a Xamarin.Forms page that lists programme sessions: the constructor resolves a
 * Realm from a freshly built Autofac container and binds a view model filtered by session
 * predicates, and tapping a row opens that session's detail view.
 */
using Autofac;
using FestApp.ProgrammeModule.ViewModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp.ProgrammeModule.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ExperimentalProgrammePage : ContentPage
	{
		/// <summary>
		/// The single predicate keeps only sessions whose end, compared in UTC, is later than now,
		/// so a session that ended a minute ago is left out.
		/// </summary>
		public ExperimentalProgrammePage() : this("Alternativní zobrazení programu", "Není zde žádný program k zobrazení", new Predicate<ProgrammeSession>[]{(session) => session.End.UtcDateTime > DateTime.UtcNow})
		{
		}

		private ExperimentalProgrammePage(string header, string emptySourceMessage, Predicate<ProgrammeSession>[] selectedSessionsPredicates )
		{
			InitializeComponent();
			Title = header;
			emptyListSourceMessage.Text = emptySourceMessage;

			using (var scope = DependencyContainerConfig.BuildContainer().BeginLifetimeScope())
			{
				var currentRealm = scope.Resolve<Realms.Realm>(); //resolves our configured dependency.
				BindingContext = new ExperimentalProgrammeViewModel(selectedSessionsPredicates, currentRealm);
			}
		}

		/// <summary>
		/// Clearing the selection lets the same row be tapped again.
		/// </summary>
		private async void OnListViewItemTapped(object sender, ItemTappedEventArgs e)
		{
			(sender as ListView).SelectedItem = null; //reset selection

			// Pushes the detail view for the tapped item's session ID.
			await Navigation.PushAsync(new ProgrammeDetailView((e.Item as ProgrammeFeedItemViewModel).SessionID));
		}

		#region Livecycle overrides
		protected override void OnAppearing()
		{
			base.OnAppearing();
		}
		#endregion

	}
}
