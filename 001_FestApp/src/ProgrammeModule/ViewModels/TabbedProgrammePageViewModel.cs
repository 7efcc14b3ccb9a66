using System;
using System.Collections.Generic;
using Autofac;
using Realms;
using FestApp.ViewModels;

namespace FestApp.ProgrammeModule.ViewModels
{
	public class TabbedProgrammePageViewModel :BaseViewModel
	{
		/// <summary>
		/// Gets or sets the programmeline feed view models.
		/// </summary>
		/// <value>The programmeline feed view models.</value>
		public List<ProgrammelineFeedViewModel> ProgrammelinesVM {get;set;} = new List<ProgrammelineFeedViewModel>();

		/// <summary>
		/// Initializes a new instance of the <see cref="FestApp.ProgrammeModule.ViewModels.TabbedProgrammePageViewModel"/> class.
		/// </summary>
		/// <param name="selectedSessionsPredicates">Selected sessions predicates.</param>
		public TabbedProgrammePageViewModel(Predicate<ProgrammeSession>[] selectedSessionsPredicates)
		{
			// A new container is built for each page, and the realm is resolved from a scope that
			// ends with the constructor.
			var container = DependencyContainerConfig.BuildContainer();
			using (var scope = container.BeginLifetimeScope())
			{
				var realm = scope.Resolve<Realm>();
				var programmelines = realm.All<Programmeline>();
				foreach (var programmeline in programmelines)
				{
					// A failing programmeline is reported and left out, so the remaining tabs are
					// still built.
					try
					{
						ProgrammelinesVM.Add(new ProgrammelineFeedViewModel(programmeline.ID, selectedSessionsPredicates, realm));
					}
					catch (Exception ex)
					{
						Xamarin.Forms.DependencyService.Get<IApplicationReportService>().ReportException(ex);
					}
				}
			}
		}
	}
}
