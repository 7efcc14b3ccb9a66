/*
 * View model for the main page that holds its menu items in an observable collection built from
 * the sequence passed in.
 */
namespace FestApp.Menu
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using ViewModels;
    using Xamarin.Forms;

    /// <summary>
    /// Main page view model
    /// </summary>
    public class MainPageViewModel : BaseViewModel, IMainPageViewModel
    {
        public ObservableCollection<MasterPageMenuItemViewModel> MenuItems { get; set; } = new ObservableCollection<MasterPageMenuItemViewModel>();

        public MainPageViewModel(IEnumerable<MasterPageMenuItemViewModel> menuItems)
        {
            // Replaces the initializer's empty collection with a copy; later changes to the source
            // sequence are not reflected.
            MenuItems = new ObservableCollection<MasterPageMenuItemViewModel>(menuItems);
        }
    }
}
