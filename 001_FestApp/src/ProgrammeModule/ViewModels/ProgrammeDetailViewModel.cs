using System;
using System.Linq;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;
using FestApp.ViewModels;
using FestApp.Feedback;

namespace FestApp.ProgrammeModule.ViewModels
{
	public class ProgrammeDetailViewModel : BaseViewModel
	{
		/// <summary>
		/// The realm.
		/// </summary>
		Realms.Realm realm;
		/// <summary>
		/// Gets the programme session.
		/// </summary>
		/// <value>The programme session.</value>
		public ProgrammeSession ProgrammeSession { get; private set; }
		/// <summary>
		/// Gets the programme title.
		/// </summary>
		/// <value>The programme title.</value>
		public string ProgrammeTitle { get { return ProgrammeSession?.ProgrammeInfo?.Title.Trim(); } }
		/// <summary>
		/// Gets the type of the programme.
		/// </summary>
		/// <value>The type of the programme.</value>
		public ProgrammeType? ProgrammeType { get { return ProgrammeSession?.ProgrammeInfo?.Type; } }
		/// <summary>
		/// Gets the local starting time.
		/// </summary>
		/// <value>The local starting time.</value>
		public DateTimeOffset? LocalStartingTime { get { return ProgrammeSession?.Start.LocalDateTime; } }
		/// <summary>
		/// Gets the local ending time.
		/// </summary>
		/// <value>The local ending time.</value>
		public DateTimeOffset? LocalEndingTime { get { return ProgrammeSession?.End.LocalDateTime; } }
		/// <summary>
		/// Gets the programme anotation.
		/// </summary>
		/// <value>The programme anotation.</value>
		public string ProgrammeAnotation { get { return ProgrammeSession?.ProgrammeInfo?.Anotation.Trim(); } }
		/// <summary>
		/// Gets the talkers names.
		/// </summary>
		/// <value>The talkers names.</value>
		public string TalkersNames { get { return HasTalkers ? ProgrammeSession?.Talkers?.Select(person => person.FirstName).Aggregate((currentPersonName, nextPersonName) => currentPersonName + ", " + nextPersonName).Trim() : ""; } }
		/// <summary>
		/// Gets the target place.
		/// </summary>
		/// <value>The target place.</value>
		public Place TargetPlace { get; private set; }
		/// <summary>
		/// Gets a value indicating whether this instance has talkers.
		/// </summary>
		/// <value><c>true</c> if this instance has talkers; otherwise, <c>false</c>.</value>
		public bool HasTalkers { get { return ProgrammeSession?.Talkers?.Count > 0; } }
		/// <summary>
		/// Gets a value indicating whether this instance has category.
		/// </summary>
		/// <value><c>true</c> if this instance has category; otherwise, <c>false</c>.</value>
		public bool HasCategory { get { return !String.IsNullOrWhiteSpace(ProgrammeSession?.ProgrammeInfo?.Category); } }
		/// <summary>
		/// Gets the category.
		/// </summary>
		/// <value>The category.</value>
		public string Category { get { return ProgrammeSession?.ProgrammeInfo?.Category?.Trim(); } }
		/// <summary>
		/// Gets the programme note.
		/// </summary>
		/// <value>The programme note.</value>
		public string ProgrammeNote { get { return ProgrammeSession?.ProgrammeNote?.Trim(); } }
		/// <summary>
		/// Gets the show feedback popup command.
		/// </summary>
		/// <value>The show feedback popup command.</value>
		public Command ShowFeedbackPopupCommand { get; private set; }

		/// <summary>
		/// Shows the feedback popup.
		/// </summary>
		async void ShowFeedbackPopup()
		{
			// The popup is given only the session ID, not the session object, so it looks the
			// session up itself.
			await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(new FestApp.Feedback.RatingPopup(ProgrammeSession.ID));
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="FestApp.ProgrammeModule.ViewModels.ProgrammeDetailViewModel"/> class.
		/// </summary>
		/// <param name="programmeSessionID">Programme session identifier.</param>
		public ProgrammeDetailViewModel(string programmeSessionID)
		{
			// This view model opens its own realm instance instead of taking one, so the session
			// it reads stays tied to that instance.
			realm = Realms.Realm.GetInstance();
			ProgrammeSession = realm.Find<ProgrammeSession>(programmeSessionID);
			// Only the first programmeline's place is used; First throws if the session has no
			// programmeline, while a missing session leaves TargetPlace null.
			TargetPlace = ProgrammeSession?.Programmeline.First().TargetPlace;
			ShowFeedbackPopupCommand = new Command(ShowFeedbackPopup);
		}
	}
}
