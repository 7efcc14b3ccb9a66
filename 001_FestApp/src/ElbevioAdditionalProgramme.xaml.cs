/*
 * Xamarin.Forms page whose layout comes entirely from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ElbevioAdditionalProgramme : ContentPage
	{
        public ElbevioAdditionalProgramme()
		{
			// Builds the page from XAML; named elements stay null until this runs.
			InitializeComponent ();
		}
	}
}
