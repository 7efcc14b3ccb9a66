namespace FestApp.Feedback
{
	using FestApp.ViewModels;
	using Realms;
	using Rg.Plugins.Popup.Pages;
	using Rg.Plugins.Popup.Services;
	using System;
	using Xamarin.Forms;

	/// <summary>
	/// ViewModel for ratings and comments popup form. Works directly with database via <see cref="Realms.Realm"/>.
	/// </summary>
	internal class RatingPopupViewModel : BaseViewModel
	{	
		/// <summary>
		/// Database for saving.
		/// </summary>
		private Realm realm;

		/// <summary>
		/// Data saved in database.
		/// </summary>
		private ProgrammeFeedback feedbackData;

		/// <summary>
		/// Provides informational rating value.
		/// </summary>
		public int SelectedInformationValue 
		{ 
			// Reads go straight to the managed Realm object, so the value shown always reflects
			// what is stored.
			get { return feedbackData.InformationRating; }
			private set
			{
				// Realm requires changes to a managed object to happen inside a write transaction;
				// assigning outside Write would throw.
				realm.Write(() =>
				{
					feedbackData.InformationRating = value;
				});

				// Raised only after the write has committed, so bindings never see a value that
				// was not stored.
				OnPropertyChanged("SelectedInformationValue");
			}
		}

		/// <summary>
		/// Provides fun rating value.
		/// </summary>
		public int SelectedFunValue 
		{ 
			get { return feedbackData.FunRating; }
			private set
			{
				// Same rule as the information rating: every change is persisted immediately in
				// its own transaction.
				realm.Write(() =>
				{
					feedbackData.FunRating = value;
				});

				OnPropertyChanged("SelectedFunValue");
			}
		}

		/// <summary>
		/// Provides user ccomment.
		/// </summary>
		public string ProgrammeComment
		{
			get { return feedbackData.Comment; }
			set
			{
				// Each keystroke bound to this property commits a separate write transaction.
				realm.Write(() =>
				{
					feedbackData.Comment = value;
				});

				OnPropertyChanged("ProgrammeComment");
			}
		}

		/// <summary>
		/// Command for setting of inforamtional rating value.
		/// </summary>
		public Command SetInformationValueCommand { get; private set; }

		/// <summary>
		/// Command for setting of fun rating value.
		/// </summary>
		public Command SetFunValueCommand { get; private set; }

		/// <summary>
		/// Command for sending feedback to the server.
		/// </summary>
		public Command SendFeedbackCommand { get; private set; }

		/// <summary>
		/// Command for closing of feedback popup without sending feedback to the server.
		/// </summary>
		public Command CloseFeedbackFormCommand { get; private set; }

		/// <summary>
		/// Initializes commands and gets <see cref="ProgrammeFeedback"/> object from database.
		/// </summary>
		/// <param name="id">ID of given programme item.</param>
		public RatingPopupViewModel(string id)
		{
			// The command parameter must be an int, so the view has to pass an integer rating
			// value.
			SetInformationValueCommand = new Command<int>((value) =>
			{
				SelectedInformationValue = value;
			});

			SetFunValueCommand = new Command<int>((value) =>
			{
				SelectedFunValue = value;
			});

			// The boolean result of SendFeedback is discarded here; a failed send leaves the popup
			// open with the data still stored locally.
			SendFeedbackCommand = new Command(() =>
			{
				SendFeedback();
			});

			CloseFeedbackFormCommand = new Command(async () =>
			{
				await PopupNavigation.PopAsync(true);
			});

			// The Realm instance is opened on the constructing thread and must only be used from
			// that thread.
			realm = Realm.GetInstance();
			feedbackData = realm.Find<ProgrammeFeedback>(id);

			// First feedback for this programme item: a record keyed by its ID is created so the
			// property setters always have a managed object to write to.
			if (feedbackData == null)
			{
				realm.Write(() =>
				{
					// The second argument false means an existing object with the same primary key
					// is not updated; Add returns the managed copy that the setters then use.
					feedbackData = realm.Add(new ProgrammeFeedback() { programmeID = id }, false);
				});
			}
		}

		/// <summary>
		/// Stores feedback in the RESTful database via <see cref="IRemoteDatabaseClient"/>.
		/// If not possible, returns false.
		/// </summary>
		/// <returns>True, if feedback was stored; otherwise false.</returns>
		private bool SendFeedback()
		{
			try
			{
				IUserIdentityService userIdentityService = DependencyService.Get<IUserIdentityService>();
				string userIdentificator = userIdentityService.GetAnonymousIdentificator();

				// Without a usable identifier the feedback cannot be attributed, so nothing is
				// sent and the local copy stays as it is.
				if (string.IsNullOrWhiteSpace(userIdentificator))
				{
					DependencyService.Get<IApplicationReportService>().LogEvent(
						string.Format("User identificator is not valid. Value is: '{0}", userIdentificator));
					return false;
				}

				IRemoteDatabaseClient databaseClient = DependencyService.Get<IRemoteDatabaseClient>();

				var result = databaseClient.StoreFeedback(userIdentificator, feedbackData);

				if (result)
				{
					// The rating popup is closed before the success popup is pushed, so only one
					// popup stays on the stack; neither task is awaited.
					PopupNavigation.PopAsync(true);

					PopupPage page = new RatingSuccessfulPopup();
					PopupNavigation.PushAsync(page, true);

					return true;
				}
				else
				{
					return false;
				}
			}
			catch(Exception e)
			{
				// Any exception, including a missing dependency service, is reported and turned
				// into false rather than reaching the command.
				DependencyService.Get<IApplicationReportService>().ReportException(e);
				return false;
			}
		}
	}
}
