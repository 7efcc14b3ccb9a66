/*
 * Contract for creating a new Page on demand, used by menu items.
 */
namespace FestApp.ViewModels
{
    using Xamarin.Forms;

    public interface IPageFactory
    {
        Page CreatePage();
    }
}
