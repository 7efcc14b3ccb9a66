using System.Collections.ObjectModel;
using FestApp.Log;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace FestApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PushNotificationsHistoryPage : ContentPage
    {
        public ObservableCollection<MyNotificationData> Notifications { get; } = new ObservableCollection<MyNotificationData>();

        public PushNotificationsHistoryPage()
        {
            InitializeComponent();
            BindingContext = this;

            var remoteDatabaseClient = DependencyService.Get<IRemoteDatabaseClient>();
            // The client hands over the stored messages one by one, oldest first; the empty-list
            // message is checked again after each.
            remoteDatabaseClient.OnNotificationAdded = (sender, args) =>
            {
                Notifications.Add((args as NotificationEventArgs).Data);
                OnPropertyChanged(nameof(Notifications));
            };
            remoteDatabaseClient.LoadNotifications();
        }
    }
}
