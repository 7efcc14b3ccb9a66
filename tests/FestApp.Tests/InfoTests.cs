/*
 * Drives the information screens. Each link on the information page must open its URI. Each
 * other-version info page must load and, when every tap recognizer in it is fired, open its
 * counted number of links. A tapped map must zoom in a popup whose image anchor follows pans and
 * stays within 0 to 1.
 */
using System;
using System.Linq;
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace FestApp.Tests
{
    public class InfoTests
    {
        /// <summary>
        /// Yields every descendant view depth first, each child ahead of its own descendants; the
        /// element itself is not included.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<View> Views(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(child => Views(child).Prepend(child)).OfType<View>();

        [Fact]
        public void InformationLinksOpenTheirUris()
        {
            var phone = new Phone().StartWithStoredProgramme();
            phone.Tap("Informace");
            foreach (var (line, uri) in new[]
            {
                ("Telefon", "tel:200000000"),
                ("Místo konání", "https://www.google.com/maps?&q=Kulturn%C3%AD+Centrum+Zahrada+Malenick%C3%A1+1784%2F4,+Chodov,+148+00+Praha+4/"),
                ("Twitteru", "https://www.twitter.com/search?q=%23akicz18"),
                ("Instagramu", "https://www.instagram.com/explore/tags/aldenor18/"),
                ("convention.example", "https://convention.example/"),
            })
            {
                phone.Tap(line);
                // Only the latest opened URI is checked, so each tap must leave its own URI last.
                Assert.Equal(new Uri(uri), Screen.OpenedUris.Last());
            }
        }

        [Fact]
        public void OtherVersionsInfoPagesLoadAndOpenTheirLinks()
        {
            var phone = new Phone().StartWithStoredProgramme();
            foreach (var (page, links) in new (Page, int)[]
            {
                (new Calvivia2019InfoPage(), 8), (new CalviviaInfoPage(), 5), (new ElbevioInfoPage(), 7),
                (new TelrivelInfoPage(), 4), (new MartialArtsPage(), 0), (new ElbevioAdditionalProgramme(), 0),
            })
            {
                phone.MainPage.Detail.Navigation.PushAsync(page);
                phone.RunUntilIdle();
                Assert.Contains($"# {page.Title}", phone.Screen);
                var opened = Screen.OpenedUris.Count;
                foreach (var link in Views(page))
                    foreach (var tap in link.GestureRecognizers.OfType<TapGestureRecognizer>())
                        tap.SendTapped(link);
                // Counts only the URIs this page opened, since OpenedUris keeps every earlier one.
                Assert.Equal(links, Screen.OpenedUris.Count - opened);
            }
        }

        [Fact]
        public void TappedMapZoomsInAPopupThatPansWithinTheMap()
        {
            var phone = new Phone().StartWithStoredProgramme();
            phone.Tap("Mapy");
            Assert.Equal(3, phone.LinesFrom("# Mapy").Count(line => line.StartsWith("[img calvivia_map_2018_")));
            phone.Tap("calvivia_map_2018_1st_floor");
            var map = (CachedImage)((MapPopup)PopupNavigation.Instance.PopupStack.Single()).FindByName("mapImage");
            Assert.Equal("calvivia_map_2018_1st_floor", ((FileImageSource)map.Source).File);

            Assert.True(Screen.Pan("calvivia_map_2018_1st_floor", 80, -40));
            Assert.Equal((0.3, 0.6), (Math.Round(map.AnchorX, 3), Math.Round(map.AnchorY, 3)));
            Screen.Pan("calvivia_map_2018_1st_floor", 40, 40);
            // The expected anchors move against the finger by 0.1 per 40 units: from 0.3,0.6 a pan
            // of 40,40 gives 0.2,0.5.
            Assert.Equal((0.2, 0.5), (Math.Round(map.AnchorX, 3), Math.Round(map.AnchorY, 3)));
            Screen.Pan("calvivia_map_2018_1st_floor", 400, 400);
            // Pans far past the edge leave the anchor at 0 or 1, never outside.
            Assert.Equal((0.0, 0.0), (map.AnchorX, map.AnchorY));
            Screen.Pan("calvivia_map_2018_1st_floor", -800, -800);
            Assert.Equal((1.0, 1.0), (map.AnchorX, map.AnchorY));

            phone.Tap("af_cancel");
            Assert.Empty(PopupNavigation.Instance.PopupStack);
        }
    }
}
