/*
 * Code-behind for an info page whose click handlers each pass one fixed URI to Device.OpenUri, so
 * the platform opens the matching app for mail, web, phone, maps or a hashtag search.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ElbevioInfoPage : ContentPage
	{
        public Command OpenEmailClientCommand { get; private set; }

        public ElbevioInfoPage()
        {
            // Builds the controls declared in the page's XAML and must run before any of them are
            // used.
            InitializeComponent();
        }

        void OnEmailClicked(object sender, EventArgs args)
        {
            // The mailto scheme makes the OS open its default mail client.
            Device.OpenUri(new Uri("mailto:info@festival.example"));
        }

        void OnWebClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://festival.example"));
        }

        void OnPhoneClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("tel:700000000"));
        }

        void OnEventPlaceClicked(object sender, EventArgs args)
        {
            // Directions link with the destination given as a latitude,longitude pair.
            Device.OpenUri(new Uri("https://www.google.com/maps/dir/?api=1&destination=49.188210,16.584961"));
        }

        void OnSleepOverPlaceClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://goo.gl/maps/UbQaxsu72W92"));
        }

        void OnTwitterClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://twitter.com/search?q=%23ExampleFest18"));
        }

        void OnInstagramClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://www.instagram.com/explore/tags/examplefest18/"));
        }
    }
}
