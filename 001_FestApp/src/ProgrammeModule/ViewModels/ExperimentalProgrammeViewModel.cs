using System;
using System.Linq;
using System.Collections.ObjectModel;
using Realms;
using FestApp.ViewModels;
using System.Collections.Generic;

namespace FestApp.ProgrammeModule.ViewModels
{
	public class ExperimentalProgrammeViewModel : BaseViewModel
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
		public ExperimentalProgrammeViewModel(Predicate<ProgrammeSession>[] selectedSessionsPredicates, Realm realm)
		{
            // Sessions are sorted by start time before filtering, so every later filter keeps that
            // order and the items appear chronologically.
            IList<ProgrammeSession> programmeSessions = realm.All<ProgrammeSession>().OrderBy(x => x.Start).ToList();
			foreach (var predicate in selectedSessionsPredicates)
            {
                // Each predicate narrows the previous result, so a session is kept only if it
                // passes every predicate; an empty array keeps all sessions.
                programmeSessions = programmeSessions.Where(x => predicate(x)).ToList();
			}
			for (int i = 0; i < programmeSessions.Count(); i++)
			{
				// Items show their place because this list mixes sessions from all venues.
				ProgrammeItemsViewModels.Add(new ProgrammeFeedItemViewModel(programmeSessions.ElementAt(i).ID, realm) { ShowPlace = true });
			}
		}
	}
}
