/*
 * Popup page whose close icon handler removes it from the popup navigation stack.
 */
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp.Feedback
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RatingSuccessfulPopup : BasePopupPage
	{
		public RatingSuccessfulPopup()
		{
			InitializeComponent();
		}

		protected async void OnCancelIconClick(object sender, System.EventArgs args)
		{
			// Passing true animates the removal of the topmost popup.
			await PopupNavigation.PopAsync(true);
		}
	}
}
