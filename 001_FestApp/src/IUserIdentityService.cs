using System.Threading.Tasks;

namespace FestApp
{
    /// <summary>
    /// GetAnonymousIdentificator identifies a user without sign-in, while Identificator is null
    /// until a user signs in.
    /// </summary>
    public interface IUserIdentityService
    {
        string GetAnonymousIdentificator();
        /// <summary>
        /// Gets value indicating whether the authenticated user.
        /// </summary>
        bool IsLogedIn { get; }

        /// <summary>
        /// Gets currently authenticated user name.
        /// </summary>
        string UserName { get; }

        /// <summary>
        /// Gets currently authenticated user e-mail.
        /// </summary>
        string UserEmail { get; }

        /// <summary>
        /// Gets a unique identifier for a user currently authenticated or <see langword="null"/> if not authenticated.
        /// </summary>
        string Identificator { get; }

        /// <summary>
        /// Gets a token sent by the server upon authenticating a user.
        /// </summary>
        string AccessToken { get; }

        /// <summary>
        /// The TMP_ members sign in or create a profile; each result reports success.
        /// </summary>
        bool TMP_LoginWithGoogle(string accessToken);

        Task<bool> TMP_CreateProfileWithEmail(string email, string password);

        Task<bool> TMP_LoginWithEmailAndPassword(string email, string password);
    }
}
