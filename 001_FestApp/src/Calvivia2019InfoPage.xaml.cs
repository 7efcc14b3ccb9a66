/*
 * Code-behind for an information page where each click handler passes a fixed URI to
 * Device.OpenUri, so the platform opens the matching app (dialer, browser or maps) instead of the
 * page showing that content itself; the handlers share no state and can run in any order.
 */
using System;

using Xamarin.Forms;

namespace FestApp
{
    public partial class Calvivia2019InfoPage : ContentPage
    {
        public Calvivia2019InfoPage()
        {
            InitializeComponent();
        }

        void OnPhoneClicked(object sender, EventArgs args)
        {
            // The tel: scheme makes the device offer its phone dialer for this number rather than
            // open a web page.
            Device.OpenUri(new Uri("tel:555010123"));
        }

        void OnConventionWebClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://festival.example/faq/"));
        }

        void OnPlaybisikClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://festival.example/static/data/2019/playbisik.pdf"));
        }

        void OnTwitterClicked(object sender, EventArgs args)
        {
            // %23 is the URL-encoded '#', so this runs a hashtag search, and the next handler does
            // the same for a second tag.
            Device.OpenUri(new Uri("https://www.twitter.com/search?q=%23akicz"));
        }

        void OnTwitterYearClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://www.twitter.com/search?q=%23akicz19"));
        }

        void OnInstagramYearClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://www.instagram.com/explore/tags/akicz19/"));
        }

        void OnConventionAddressClicked(object sender, EventArgs args)
        {
            // The place query is percent-encoded as UTF-8 so that its accented characters stay
            // valid inside the URI.
            Device.OpenUri(new Uri("https://www.google.com/maps?&q=Kulturn%C3%AD+Centrum+Zahrada+Malenick%C3%A1+1784%2F4,+Chodov,+148+00+Praha+4/"));
        }

        void OnAccommodationAddressClicked(object sender, EventArgs args)
        {
            Device.OpenUri(new Uri("https://www.google.com/maps/place/50°01'45.2\"N+14°30'42.0\"E/@50.0292275,14.5094871,17z"));
        }
    }
}
