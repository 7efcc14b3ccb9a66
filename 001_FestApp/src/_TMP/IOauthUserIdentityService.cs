/*
 * Extends the user identity contract with asynchronous access-token retrieval and an HTTP-based
 * login.
 */
using System.Net.Http;

namespace FestApp._TMP
{
    public interface IOauthUserIdentityService : IUserIdentityService
    {
        System.Threading.Tasks.Task<string> GetAccessTokenAsync();

        /// <summary>
        /// The caller supplies the HttpClient and secret.
        /// </summary>
        System.Threading.Tasks.Task<bool> LoginAsync(HttpClient httpClient, string secret);
    }
}
