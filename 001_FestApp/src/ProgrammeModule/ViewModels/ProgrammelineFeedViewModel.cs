using System;
using System.Linq;
using System.Collections.ObjectModel;
using Realms;
using FestApp.ViewModels;

namespace FestApp.ProgrammeModule.ViewModels
{
	/// <summary>
	/// View model of Programmeline feed representation
	/// </summary>
	public class ProgrammelineFeedViewModel : BaseViewModel
	{
		/// <summary>
		/// The realm.
		/// </summary>
		Realm realm;
		/// <summary>
		/// Programmeline, which is inside the viewmodel.
		/// </summary>
		Programmeline programmeline;

		/// <summary>
		/// The place.
		/// </summary>
		public Place Place { get { return programmeline.TargetPlace; } }
		/// <summary>
		/// Gets the programmeline identifier.
		/// </summary>
		/// <value>The programmeline identifier.</value>
		public string ProgrammelineID { get { return programmeline.ID; } }
		/// <summary>
		/// Gets or sets the name of the place.
		/// </summary>
		/// <value>The name of the place.</value>
		public string PlaceName { get { return Place?.Name; } set { realm.Write(() => Place.Name = value); OnPropertyChanged("PlaceName"); } }
		/// <summary>
		/// The date of the programmefeed.
		/// </summary>
		DateTimeOffset date;
		/// <summary>
		/// Getter and setter of date. The day of programmefeed.
		/// </summary>
		public DateTimeOffset Date
		{
			get
			{
				return date;
			}
			set
			{
				// Header and Footer are built from Date, so their change is raised together with
				// it.
				date = value;
				OnPropertyChanged("Date");
				OnPropertyChanged("Header");
				OnPropertyChanged("Footer");
			}
		}
		/// <summary>
		/// Header of programmeFeedViewModel.
		/// </summary>
		public string Header
		{
			get
			{
				// Place.Name is read without a null check, so this throws if the programmeline has
				// no target place.
				return $"{Date.DayOfWeek} {Date.DateTime} – {Place.Name}";
			}
		}
		/// <summary>
		/// Footer of programmeFeedViewModel.
		/// </summary>
		public string Footer
		{
			get
			{
				return $"{Date} – {Place.Name}";
			}
		}
		/// <summary>
		/// Collection of programme item view models.
		/// </summary>
		public ObservableCollection<ProgrammeFeedItemViewModel> ProgrammeItemsViewModels { get; set; } = new ObservableCollection<ProgrammeFeedItemViewModel>();
		/// <summary>
		/// Initializes a new instance of the <see cref="FestApp.ProgrammeModule.ViewModels.ProgrammelineFeedViewModel"/> class.
		/// </summary>
		/// <param name="programmelineKey">Programmeline identifier.</param>
		/// <param name="realm">Realm.</param>
		public ProgrammelineFeedViewModel(string programmelineKey, Realm realm) : this(programmelineKey, new Predicate<ProgrammeSession>[0], realm)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="FestApp.ProgrammeModule.ViewModels.ProgrammelineFeedViewModel"/> class.
		/// </summary>
		/// <param name="programmelineKey">Programmeline identifier.</param>
		/// <param name="selectedSessionsPredicates">Selected sessions predicates.</param>
		/// <param name="realm">Realm.</param>
		public ProgrammelineFeedViewModel(string programmelineKey, Predicate<ProgrammeSession>[] selectedSessionsPredicates, Realm realm)
		{
			this.realm = realm;
			// Find returns null for an unknown key, and the next line then throws; the tabbed page
			// catches this per programmeline.
			programmeline = realm.Find<Programmeline>(programmelineKey);
            // The query is lazy, so the filters added below run only when the loop enumerates it.
            System.Collections.Generic.IEnumerable<ProgrammeSession> programmeSessions = programmeline.ProgrammeItems.OrderBy(x => x.Start);
			foreach (var predicate in selectedSessionsPredicates)
            {
                // Each predicate is captured from its own loop variable, so every filter keeps its
                // own predicate when the query finally runs.
                programmeSessions = programmeSessions.Where(x => predicate(x));
			}
			foreach (var programmeSession in programmeSessions)
			{
				// ShowPlace stays false, since every item in this feed belongs to the same venue.
				ProgrammeItemsViewModels.Add(new ProgrammeFeedItemViewModel(programmeSession.ID, realm));
			}
        }
	}
}
