/*
 * Shows a map image in a popup that closes from the cancel icon and lets a pan gesture move the
 * image's anchor point. Each drag captures the anchor when it starts, then shifts it by the drag
 * distance on each running update.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Services;

namespace FestApp
{
	public partial class MapPopup : BasePopupPage
	{
		public MapPopup (string filename)
		{
			InitializeComponent ();

			mapImage.Source = filename;
			mapImage.ErrorPlaceholder = filename;
		}

		protected async void OnCancelIconClick(object sender, System.EventArgs args) {
			await PopupNavigation.PopAsync(true);
		}

		double panStartAnchorX, panStartAnchorY;

		protected void OnPanUpdated(object sender, PanUpdatedEventArgs args) {
			var image = (CachedImage)sender;
			// Each update carries the total pan since the drag started, so it is applied to the
			// anchor that the drag started from.
			if (args.StatusType == GestureStatus.Started) {
				panStartAnchorX = image.AnchorX;
				panStartAnchorY = image.AnchorY;
			}
			if (args.StatusType != GestureStatus.Running)
				return;
			// Each unit of drag moves the anchor by 0.0025 against the drag, e.g. dragging 100
			// right from 0.5 gives 0.5 - 0.25 = 0.25.
			var xAnchor = panStartAnchorX - (args.TotalX * 0.0025);
			var yAnchor = panStartAnchorY - (args.TotalY * 0.0025);

			// Anchors are kept within 0 to 1, so dragging 300 right from 0.5 would give -0.25 and
			// is set to 0.
			if (xAnchor < 0)
				image.AnchorX = 0;
			else if (xAnchor > 1)
				image.AnchorX = 1;
			else
				image.AnchorX = xAnchor;

			if (yAnchor < 0)
				image.AnchorY = 0;
			else if (yAnchor > 1)
				image.AnchorY = 1;
			else
				image.AnchorY = yAnchor;	
		}
	}
}
