/*
 * A Xamarin.Forms content page whose layout comes entirely from compiled XAML.
 */
using Autofac;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class MartialArtsPage : ContentPage
	{
		public MartialArtsPage()
		{
			// Builds the XAML controls; named elements are null until this runs.
			InitializeComponent();
		}
	}
}
