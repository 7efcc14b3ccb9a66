/*
 * Loads the maps page's XAML layout, then binds it to a new view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
	public partial class MapsPage : ContentPage
	{

		public MapsPage()
		{
			InitializeComponent();
			BindingContext = new MapsPageViewModel();
		}
	}
}
