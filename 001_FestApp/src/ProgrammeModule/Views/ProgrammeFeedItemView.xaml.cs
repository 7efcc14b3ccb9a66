/*
 * Code-behind for a list cell whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading;

namespace FestApp.ProgrammeModule.Views
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class ProgrammeFeedItemView : ViewCell
	{
		public ProgrammeFeedItemView ()
		{
			// Builds the views declared in the XAML; without this call the cell stays empty.
			InitializeComponent ();
		}
	}
}
