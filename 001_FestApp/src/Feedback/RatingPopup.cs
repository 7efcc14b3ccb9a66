/*
 * Popup page that binds its XAML layout to a rating view model built from an id.
 */
using FestApp.Feedback;
using Autofac;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using FestApp.Converters;
using FFImageLoading.Forms;

namespace FestApp.Feedback
{
    public partial class RatingPopup : BasePopupPage
    {
        RatingPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() builds the layout before the binding context is set.
        /// </summary>
        public RatingPopup(string id)
            : this()
        {
            BindingContext = new RatingPopupViewModel(id);
        }
    }
}
