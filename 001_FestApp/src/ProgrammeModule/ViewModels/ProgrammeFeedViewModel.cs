using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using FestApp.ViewModels;
using Realms;


namespace FestApp.ProgrammeModule.ViewModels
{
	public class ProgrammeFeedViewModel : BaseViewModel
	{
		/// <summary>
		/// Gets or sets the programme items view models.
		/// </summary>
		/// <value>The programme items view models.</value>
		public ObservableCollection<ProgrammeFeedItemViewModel> ProgrammeItemsViewModels { get; set; } = new ObservableCollection<ProgrammeFeedItemViewModel>();
		/// <summary>
		/// Constructor for viewmodel with all sessions matching the selected predicates.
		/// </summary>
		/// <param name="selectedSessionsPredicates">Selected sessions predicates.</param>
		/// <param name="realm">Realm.</param>
		public ProgrammeFeedViewModel(Predicate<ProgrammeSession>[] selectedSessionsPredicates, Realm realm)
		{
			// The whole list is sorted by start time first, so filtering keeps chronological order
			// across all venues.
			IList<ProgrammeSession> programmeSessions = realm.All<ProgrammeSession>().OrderBy(x => x.Start).ToList();
			foreach (var predicate in selectedSessionsPredicates)
            {
                // Predicates are applied one after another, so a session must pass all of them;
                // ToList runs each filter straight away.
                programmeSessions = programmeSessions.Where(x => predicate(x)).ToList();
			}
				foreach (var programmeSession in programmeSessions)
				{
					// Place is shown on each item because sessions from every venue are listed
					// together.
					ProgrammeItemsViewModels.Add(new ProgrammeFeedItemViewModel(programmeSession.ID, realm) { ShowPlace = true });
				}
		}
	}
}
