// Stand-in for the Rg.Plugins.Popup package (not served here): a popup is a page shown above
// the application's page; a tap on its background asks OnBackgroundClicked whether to close it.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public bool CloseWhenBackgroundIsClicked { get; set; } = true;

        protected virtual bool OnBackgroundClicked()
        {
            return CloseWhenBackgroundIsClicked;
        }
    }
}
