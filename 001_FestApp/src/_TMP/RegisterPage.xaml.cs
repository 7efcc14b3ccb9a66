/*
 * Shows the registration form, with its bindings resolved against a new TMP_REG_VM.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp._TMP
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RegisterPage : ContentPage
	{
		public RegisterPage()
		{
			InitializeComponent();
			BindingContext = new TMP_REG_VM();
		}
	}
}
