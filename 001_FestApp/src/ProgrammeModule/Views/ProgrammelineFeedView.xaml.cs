/*
 * Shows a programme-line feed page bound to the view model passed in; tapping a row clears its
 * selection and pushes a detail page for the tapped item's session onto the detail navigation
 * stack.
 */
using FestApp.ProgrammeModule.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp.ProgrammeModule.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgrammelineFeedView : ContentPage
    {
        private ProgrammelineFeedView()
        {
            InitializeComponent();
        }

        public ProgrammelineFeedView(FestApp.ProgrammeModule.ViewModels.ProgrammelineFeedViewModel programmelineViewModel) : this()
        {
            BindingContext = programmelineViewModel;
        }

        /// <summary>
        /// The main page must be a MasterDetailPage and each tapped item a
        /// ProgrammeFeedItemViewModel; clearing SelectedItem first removes the row highlight before
        /// navigating.
        /// </summary>
        private void OnListViewItemTapped(object sender, ItemTappedEventArgs e)
        {
            (sender as ListView).SelectedItem = null;
            (Application.Current.MainPage as MasterDetailPage).Detail.Navigation.PushAsync(new ProgrammeDetailView((e.Item as ProgrammeFeedItemViewModel).SessionID));

        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }
    }
}
