/*
 * Builds the XAML-compiled view and binds each new instance to its own TMP_LOG_VM.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp._TMP
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoginView : ContentView
	{
		public LoginView()
		{
			InitializeComponent();
			BindingContext = new TMP_LOG_VM();
		}
	}
}
