using Android.Content;
using Xamarin.Essentials;

namespace FestApp.Droid
{
    public class NetworkService : INetworkService
    {
        public bool IsConnectedToNetwork()
        {
            var All = Xamarin.Essentials.Connectivity.NetworkAccess;
            // Only full internet access counts as connected; Local, ConstrainedInternet or None
            // all return false.
            var NetworkStateIsConnected = All == NetworkAccess.Internet;

            return NetworkStateIsConnected;
        }
    }
}
