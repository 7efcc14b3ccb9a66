// Stand-in for Firebase Authentication (a sign-in service, not rebuilt here): accounts are
// created, checked and signed in within this process.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Firebase.Auth
{
    public class FirebaseAuth : Java.Lang.Object
    {
        private readonly Dictionary<string, (string Password, FirebaseUser User)> accounts = new Dictionary<string, (string, FirebaseUser)>();

        public static FirebaseAuth Instance { get; } = new FirebaseAuth();

        public FirebaseUser CurrentUser { get; private set; }

        public Task<IAuthResult> CreateUserWithEmailAndPasswordAsync(string email, string password)
        {
            lock (accounts)
            {
                // Only empty values are refused here, while Firebase also rejects a malformed
                // address and a password shorter than six characters.
                if (string.IsNullOrWhiteSpace(email) || string.IsNullOrEmpty(password) || accounts.ContainsKey(email))
                    return Failed("The e-mail address is empty or used by another account, or the password is empty.");
                accounts[email] = (password, new FirebaseUser(email));
                return SignedIn(accounts[email].User);
            }
        }

        public Task<IAuthResult> SignInWithEmailAndPasswordAsync(string email, string password)
        {
            lock (accounts)
            {
                if (email == null || !accounts.TryGetValue(email, out var account) || account.Password != password)
                    return Failed("The e-mail address or the password is wrong.");
                return SignedIn(account.User);
            }
        }

        public Task<IAuthResult> SignInWithCredentialAsync(AuthCredential credential)
        {
            if (string.IsNullOrWhiteSpace(credential.AccessToken))
                return Failed("The credential holds no token.");
            // Any non-blank token is accepted unchecked and gives a new user with no e-mail each
            // time, unlike Firebase, which verifies the token and returns the same account.
            return SignedIn(new FirebaseUser(null));
        }

        private Task<IAuthResult> SignedIn(FirebaseUser user)
        {
            user.IdToken = Guid.NewGuid().ToString("N");
            CurrentUser = user;
            return Task.FromResult<IAuthResult>(new AuthResult { User = user });
        }

        private static Task<IAuthResult> Failed(string message) => Task.FromException<IAuthResult>(new FirebaseAuthException(message));

        private class AuthResult : IAuthResult
        {
            public FirebaseUser User { get; set; }
        }
    }

    public interface IAuthResult
    {
        FirebaseUser User { get; }
    }

    public class FirebaseUser : Java.Lang.Object
    {
        internal FirebaseUser(string email)
        {
            Email = email;
        }

        public string Uid { get; } = Guid.NewGuid().ToString("N");
        public string Email { get; }
        /// <summary>
        /// No account here has a display name: the stand-in can't know a Google account's.
        /// </summary>
        public string DisplayName { get; }
        public string IdToken { get; internal set; }
    }

    public class AuthCredential : Java.Lang.Object
    {
        internal string AccessToken;
    }

    public static class GoogleAuthProvider
    {
        public static AuthCredential GetCredential(string idToken, string accessToken) => new AuthCredential { AccessToken = accessToken };
    }

    public class FirebaseAuthException : Exception
    {
        public FirebaseAuthException(string message) : base(message)
        {
        }
    }
}
