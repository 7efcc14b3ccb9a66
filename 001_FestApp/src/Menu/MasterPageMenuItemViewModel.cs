/*
 * Describes one menu entry: its title, icon path, the factory that builds the target page, and
 * whether that page opens as a popup.
 */
namespace FestApp.Menu
{
    using Xamarin.Forms;
    using ViewModels;

    public class MasterPageMenuItemViewModel : BaseViewModel
    {
        public string Title { get; set; }
        public string IconPath { get; set; }
        public IPageFactory TargetPageFactory { get; set; }
        public bool IsPopup { get; set; }

        public MasterPageMenuItemViewModel(string title, string iconPath, IPageFactory targetPageFactory, bool isPopup = false)
        {
            this.Title = title;
            this.IconPath = iconPath;
            this.TargetPageFactory = targetPageFactory;
            // Items are regular pages unless the caller asks otherwise.
            this.IsPopup = isPopup;
        }   
    }
}
