/*
 * Reports whether the device currently has internet access, as Xamarin.Essentials sees it.
 */
using Android.Content;
using Xamarin.Essentials;

namespace FestApp.Droid
{
    public class NetworkService : INetworkService
    {
        public bool IsConnectedToNetwork()
        {
            return Xamarin.Essentials.Connectivity.NetworkAccess == NetworkAccess.Internet;
        }
    }
}
