/*
 * Info page whose click handlers each pass one fixed URI to Device.OpenUri, which hands it to the
 * platform's dialer, browser or maps app; the handlers share no state and can run in any order.
 */
using Xamarin.Forms;

namespace FestApp
{
	public partial class Calvivia2018InfoPage : ContentPage
	{
		public Calvivia2018InfoPage()
		{
			// Builds the XAML-defined controls and wires their events; it must run before any
			// control is used.
			InitializeComponent();
		}

		private void OnPhoneClicked(object sender, System.EventArgs args)
		{
			// The tel: scheme makes the platform offer to dial rather than load a page.
			Device.OpenUri(new System.Uri("tel:200000000"));
		}

		private void OnConventionWebClicked(object sender, System.EventArgs args)
		{
			Device.OpenUri(new System.Uri("https://convention.example"));
		}

		private void OnTwitterClicked(object sender, System.EventArgs args)
		{
			Device.OpenUri(new System.Uri("https://www.twitter.com/search?q=%23akicz18"));
		}

		private void OnInstagramClicked(object sender, System.EventArgs args)
		{
			Device.OpenUri(new System.Uri("https://www.instagram.com/explore/tags/aldenor18/"));
		}

		private void OnConventionAddressClicked(object sender, System.EventArgs args)
		{
			// The accented letters in the place name are percent-encoded UTF-8.
			Device.OpenUri(new System.Uri("https://www.google.com/maps?&q=Kulturn%C3%AD+Centrum+Zahrada+Malenick%C3%A1+1784%2F4,+Chodov,+148+00+Praha+4/"));
		}

		private void OnAccommodationAddressClicked(object sender, System.EventArgs args)
		{
			// Pins a point by coordinates, not by a search query.
			Device.OpenUri(new System.Uri("https://www.google.com/maps/place/50°01'45.2\"N+14°30'42.0\"E/@50.0292275,14.5094871,17z"));
		}
	}
}
