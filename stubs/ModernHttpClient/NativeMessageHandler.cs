// Stand-in for the modernhttpclient package (not served here): its NativeMessageHandler hands
// requests to the platform's HTTP stack; here that is .NET's own HttpClientHandler.
namespace ModernHttpClient
{
    public class NativeMessageHandler : System.Net.Http.HttpClientHandler
    {
    }
}
