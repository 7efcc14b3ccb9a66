// Stand-in for Xamarin.Essentials' connectivity, which only throws off a device: the device
// has internet access unless the setting FESTAPP_DEVICE_OFFLINE=1 takes it offline.
using System;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet,
    }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess =>
            Environment.GetEnvironmentVariable("FESTAPP_DEVICE_OFFLINE") == "1" ? NetworkAccess.None : NetworkAccess.Internet;
    }
}
