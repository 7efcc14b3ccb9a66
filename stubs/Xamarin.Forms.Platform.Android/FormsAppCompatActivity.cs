// Stand-in for Xamarin.Forms' Android platform (not served here): the activity that shows a
// Xamarin.Forms application. It starts the application, and like Android's renderer it enables
// each main page for the platform (alerts wait for that) and raises Appearing once it is shown.
using Android.App;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        private Page shown;

        protected void LoadApplication(Application application)
        {
            application.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(Application.MainPage))
                    Looper.MainLooper.Post(() => Show(application.MainPage));
            };
            application.SendStart();
            Looper.MainLooper.Post(() => Show(application.MainPage));
        }

        private void Show(Page page)
        {
            if (page == shown)
                return;
            shown?.SendDisappearing();
            shown = page;
            if (shown == null)
                return;
            shown.IsPlatformEnabled = true;
            shown.SendAppearing();
        }
    }
}
