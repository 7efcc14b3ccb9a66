/*
 * Builds an info page whose click handlers each pass a fixed web address to the platform, which
 * opens it outside the app.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CalviviaInfoPage : ContentPage
	{
		public Command OpenEmailClientCommand { get; private set; }

		public CalviviaInfoPage()
		{
			// Builds the controls from the page's XAML; no code here subscribes the handlers
			// below, so they run only if the markup attaches them.
			InitializeComponent();
		}

		void OnTwitterClicked(object sender, EventArgs args)
		{
			Device.OpenUri(new Uri("https://twitter.com/search?q=%23TorlaRio17"));
		}

		void OnInstagramClicked(object sender, EventArgs args)
		{
			Device.OpenUri(new Uri("https://www.instagram.com/explore/tags/torlario17/"));
		}

		void OnConventionAddressClicked(object sender, EventArgs args)
		{
			// Non-ASCII characters stay percent-encoded UTF-8 so the Uri constructor accepts the
			// string.
			Device.OpenUri(new Uri("https://www.google.com/maps?&q=Kulturn%C3%AD+Centrum+Zahrada+Malenick%C3%A1+1784%2F4,+Chodov,+148+00+Praha+4/"));
		}

		void OnAccommodationAddressClicked(object sender, EventArgs args)
		{
			Device.OpenUri(new Uri("https://www.google.cz/maps/place/Starochodovsk%C3%A1+521%2F53,+149+00+Praha+11-Chodov/"));
		}
	}
}
