/*
 * Shows an information page whose tap handlers each pass a fixed URI to Device.OpenUri, so the
 * platform opens driving directions, dials a phone number, or shows a hashtag search on Twitter or
 * Instagram.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TelrivelInfoPage : ContentPage
    {
        public Command OpenEmailClientCommand { get; private set; }

        public TelrivelInfoPage()
        {
            // Builds the controls declared in the page's XAML; this must run before any handler
            // can fire.
            InitializeComponent();
        }

                  private void OnTargetPlaceClicked(object sender, EventArgs args)
           {

               Device.OpenUri(new Uri ("https://maps.here.com/directions/drive/mylocation/VO%C5%A0E-College-of-Economics:50.090724,14.449267?map=50.09072,14.44927,17,normal&fb_locale=cs_CZ"));
           }

                  private void OnPhoneClicked(object sender, EventArgs args)
        {
                      // The tel: scheme hands the number to the platform's dialer.
                      Device.OpenUri(new Uri("tel:245008463"));
        }

        private void OnTwitterClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://twitter.com/search?q=%23Natsu18"));
        }

        private void OnInstagramClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://www.instagram.com/explore/tags/Natsu18/"));
        }
    }
}
