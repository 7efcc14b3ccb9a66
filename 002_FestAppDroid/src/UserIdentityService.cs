using System;
using System.Threading.Tasks;
using Firebase.Auth;
using Firebase.Iid;

namespace FestApp.Droid
{
    /// <summary>
    /// Identifies the user through Firebase: anonymously by the install's instance id, or by the
    /// signed-in Firebase account.
    /// </summary>
    public class UserIdentityService : IUserIdentityService
    {
        public string GetAnonymousIdentificator()
        {
            return FirebaseInstanceId.Instance.Id;
        }

        public bool IsLogedIn => FirebaseAuth.Instance.CurrentUser != null;

        public string UserName => FirebaseAuth.Instance.CurrentUser?.DisplayName;

        public string UserEmail => FirebaseAuth.Instance.CurrentUser?.Email;

        public string Identificator => FirebaseAuth.Instance.CurrentUser?.Uid;

        public string AccessToken => FirebaseAuth.Instance.CurrentUser?.IdToken;

        public bool TMP_LoginWithGoogle(string accessToken)
        {
            return SignIn(FirebaseAuth.Instance.SignInWithCredentialAsync(GoogleAuthProvider.GetCredential(null, accessToken))).Result;
        }

        public Task<bool> TMP_CreateProfileWithEmail(string email, string password)
        {
            return SignIn(FirebaseAuth.Instance.CreateUserWithEmailAndPasswordAsync(email, password));
        }

        public Task<bool> TMP_LoginWithEmailAndPassword(string email, string password)
        {
            return SignIn(FirebaseAuth.Instance.SignInWithEmailAndPasswordAsync(email, password));
        }

        /// <summary>
        /// Callers wait for the result on the UI thread, so the sign-in does not continue there.
        /// </summary>
        private static async Task<bool> SignIn(Task signIn)
        {
            try
            {
                await signIn.ConfigureAwait(false);
                return true;
            }
            catch (Exception e)
            {
                new ApplicationReportService().ReportException(e);
                return false;
            }
        }
    }
}
