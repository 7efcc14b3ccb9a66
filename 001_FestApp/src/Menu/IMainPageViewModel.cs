/*
 * Contract exposing the main page's observable collection of menu items.
 */
namespace FestApp.Menu
{
    using System.Collections.ObjectModel;


    public interface IMainPageViewModel
    {
        ObservableCollection<MasterPageMenuItemViewModel> MenuItems { get; set; }
    }
}
