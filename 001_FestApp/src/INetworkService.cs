/*
 * Contract for checking whether the device currently has a network connection.
 */
namespace FestApp
{
    public interface INetworkService
    {
        bool IsConnectedToNetwork();
    }
}
