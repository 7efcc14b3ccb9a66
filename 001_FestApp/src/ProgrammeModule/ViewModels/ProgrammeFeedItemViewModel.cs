using System;
using System.Linq;
using Xamarin.Forms;
using Realms;
using FestApp.ViewModels;

namespace FestApp.ProgrammeModule.ViewModels
{
	public class ProgrammeFeedItemViewModel : BaseViewModel
	{
        /// <summary>
        /// The realm.
        /// </summary>
		Realm realm;
		/// <summary>
		/// Gets the programme session.
		/// </summary>
		/// <value>The programme session.</value>
		public ProgrammeSession ProgrammeSession { get; private set; }
		/// <summary>
		/// Gets the programme session user data.
		/// </summary>
		/// <value>The programme session user data.</value>
		public ProgrammeSessionUserData ProgrammeSessionUserData { get; private set; }
		/// <summary>
		/// Gets the talkers names.
		/// </summary>
		/// <value>The talkers names.</value>
		public string TalkersNames{get { return HasTalkers ? ProgrammeSession.Talkers.Select(person => person.FirstName).Aggregate((currentPersonName, nextPersonName) => currentPersonName + ", " + nextPersonName).Trim() : "";}}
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
		/// Refresh view model properties.
		/// </summary>
		public void Refresh() 
		{
			// An empty property name tells bindings that every property may have changed, so all
			// of them are read again.
			OnPropertyChanged("");
		}
		/// <summary>
		/// Gets a value indicating whether this instance has talkers.
		/// </summary>
		/// <value><c>true</c> if this instance has talkers; otherwise, <c>false</c>.</value>
		public bool HasTalkers { get { return ProgrammeSession.Talkers.Count > 0; } }
		/// <summary>
		/// Gets a value indicating whether this instance has category.
		/// </summary>
		/// <value><c>true</c> if this instance has category; otherwise, <c>false</c>.</value>
		public bool HasCategory { get { return !String.IsNullOrWhiteSpace(ProgrammeSession.ProgrammeInfo.Category); } }
		/// <summary>
		/// Gets the time.
		/// </summary>
		/// <value>The time.</value>
        public string Time { get { return $"{ProgrammeSession.Start.LocalDateTime.ToString("ddd d. M. H.mm")} – {ProgrammeSession.End.LocalDateTime.ToString("H.mm")}"; } }
		/// <summary>
		/// Gets the programme title.
		/// </summary>
		/// <value>The programme title.</value>
        public string ProgrammeTitle 
        { 
            get 
            { 
                // Title and note are joined as "Title (Note)"; with a blank note the title is
                // returned alone.
                var title = ProgrammeSession.ProgrammeInfo.Title.Trim(); 
                if (!String.IsNullOrWhiteSpace(ProgrammeSession.ProgrammeNote))
                {
                    title = $"{title} ({ProgrammeSession.ProgrammeNote})"; 
                }
                return title.Trim();
            }
        }
		/// <summary>
		/// Gets the category.
		/// </summary>
		/// <value>The category.</value>
        public string Category { get { return ProgrammeSession.ProgrammeInfo?.Category?.Trim(); } }
		/// <summary>
		/// Gets the session identifier.
		/// </summary>
		/// <value>The session identifier.</value>
        public string SessionID { get { return ProgrammeSession.ID; } }
		/// <summary>
		/// Gets the name of the place.
		/// </summary>
		/// <value>The name of the place.</value>
        public string PlaceName { get { return  ProgrammeSession.Programmeline.First().TargetPlace.Name; } }
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FestApp.ProgrammeModule.ViewModels.ProgrammeFeedItemViewModel"/> show place.
		/// </summary>
		/// <value><c>true</c> if show place; otherwise, <c>false</c>.</value>
		public bool ShowPlace { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FestApp.ProgrammeModule.ViewModels.ProgrammeFeedItemViewModel"/> is favorited.
		/// </summary>
		/// <value><c>true</c> if is favorited; otherwise, <c>false</c>.</value>
		public bool IsFavorited 
		{
			get
            {
                return ProgrammeSessionUserData.IsProgrammeSessionFavorited;
            }
			set 
			{
				// Realm objects can be changed only inside a write transaction, so the flag is set
				// within Write before bindings are told.
				realm.Write(() =>
					{
						ProgrammeSessionUserData.IsProgrammeSessionFavorited = value;
					}
				);
				OnPropertyChanged("IsFavorited");
			} 
		}
		/// <summary>
		/// Gets the programme note.
		/// </summary>
		/// <value>The programme note.</value>
        public string ProgrammeNote {get{ return ProgrammeSession.ProgrammeNote?.Trim();} }
		/// <summary>
		/// Gets the navigate to detail command.
		/// </summary>
		/// <value>The navigate to detail command.</value>
		public Command NavigateToDetail { get; private set; }
		/// <summary>
		/// Gets the favorite programme icon clicked.
		/// </summary>
		/// <value>The favorite programme icon clicked.</value>
		public Command FavoriteProgrammeIconClicked { get; private set; }
		/// <summary>
		/// Favorite the clicked programme.
		/// </summary>
		void OnFavoriteProgrammeIconClicked()
		{
			// The toggle goes through the setter so the change is stored in the realm and raised
			// to the view.
			IsFavorited = !IsFavorited;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="FestApp.ProgrammeModule.ViewModels.ProgrammeFeedItemViewModel"/> class.
		/// </summary>
		ProgrammeFeedItemViewModel()
		{
			// Both public constructors chain here so the favourite command always exists.
			FavoriteProgrammeIconClicked = new Command(OnFavoriteProgrammeIconClicked);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="FestApp.ProgrammeModule.ViewModels.ProgrammeFeedItemViewModel"/> class.
		/// </summary>
		/// <param name="sessionID">Session identifier.</param>
		/// <param name="realm">Realm.</param>
		/// <exception cref="NullReferenceException">Thrown when the programme not exist</exception>
		public ProgrammeFeedItemViewModel(string sessionID, Realm realm): this()
		{
			this.realm = realm;
			// Session and user data share the same ID as key, which links them one to one.
			ProgrammeSession = realm.Find<ProgrammeSession>(sessionID);
			ProgrammeSessionUserData = realm.Find<ProgrammeSessionUserData>(sessionID);
			// User data is created on first display, so IsFavorited can always read it; a missing
			// session throws here when its ID is read.
			if (ProgrammeSessionUserData == null)
			{
				realm.Write(
					() => 
					{
						// The object returned by Add is kept, since it is the one the realm tracks
						// and later writes must change.
						ProgrammeSessionUserData = realm.Add(new ProgrammeSessionUserData ()
						{
							ProgrammeSessionID = ProgrammeSession.ID,
						}
                        );
                    }
                );
			}
		}
	}
}
