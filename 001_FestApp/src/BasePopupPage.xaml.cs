/*
 * Code-behind for a popup page that only loads its XAML when constructed.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BasePopupPage : PopupPage
        {
        public BasePopupPage()
        {
            InitializeComponent();
        }
    }
}
