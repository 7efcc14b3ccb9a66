/*
 * Validates login form input and drives the login and registration actions of a Xamarin.Forms
 * page. Setting Email or Password runs a check, then sets a validity flag and a field color (the
 * theme's HeadlinePrimaryColor when valid, red when not). It then asks LoginCommand to
 * re-evaluate, so the command's enabled state follows both flags. Login waits on the identity
 * service's result: on success it replaces the navigation stack with a page from the main page's
 * last used factory, and on failure it shows an alert. RegisterCommand pushes a registration page
 * on top.
 */
using System;
using System.Text.RegularExpressions;
using FestApp.ViewModels;
using Xamarin.Forms;

namespace FestApp._TMP
{
    public class TMP_LOG_VM : BaseViewModel
    {
        private string email;
        private Color emailColor;
        private string password;
        private Color passwordColor;

        private bool isEmailValid;
        private bool isPasswordValid;

        public string Email
        {
            get { return email; }
            set
            {
                if (Regex.IsMatch(value, @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$"))
                {
                    IsEmailValid = true;
                    EmailColor = (Color)Application.Current.Resources["HeadlinePrimaryColor"];
                }
                else
                {
                    IsEmailValid = false;
                    EmailColor = Color.Red;
                }

                // This runs before the field is stored, but the CanExecute check reads only
                // the validity flags, which are already set above.
                LoginCommand.ChangeCanExecute();
                email = value;
                OnPropertyChanged("Email");
            }
        }

        public Color EmailColor
        {
            get
            {
                return emailColor;
            }
            set
            {
                emailColor = value;
                OnPropertyChanged("EmailColor");
            }
        }
        public string Password
        {
            get { return password; }
            set
            {
                // Only an empty string fails here, so any password of one or more characters
                // counts as valid.
                if (value.Length < 1)
                {
                    IsPasswordValid = false;
                    PasswordColor = Color.Red;
                }
                else
                {
                    IsPasswordValid = true;
                    PasswordColor = (Color)Application.Current.Resources["HeadlinePrimaryColor"];
                }

                LoginCommand.ChangeCanExecute();
                password = value;

                OnPropertyChanged("Password");
            }
        }

        public Color PasswordColor
        {
            get
            {
                return passwordColor;
            }
            set
            {
                passwordColor = value;
                OnPropertyChanged("PasswordColor");
            }
        }

        public bool IsEmailValid
        {
            get { return isEmailValid; }
            set
            {
                isEmailValid = value;
                OnPropertyChanged("IsEmailValid");
            }
        }

        public bool IsPasswordValid
        {
            get { return isPasswordValid; }
            set
            {
                isPasswordValid = value;
                OnPropertyChanged("IsPasswordValid");
            }
        }

        public Command RegisterCommand { get; }
        public Command LoginCommand { get; }

        public TMP_LOG_VM()
        {
            // The login button is enabled only when both the e-mail and the password checks pass.
            LoginCommand = new Command(Login, () => IsEmailValid && IsPasswordValid);

            RegisterCommand = new Command(() =>
            {
                // The page insertion is dispatched to the main thread and awaited inside that
                // callback.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await new NavigationService().InsertPageAtTop(new RegisterPage());
                });
            });
        }

        private void Login()
        {
            // Reading Result blocks until the service's task completes, so Login finishes only
            // after the outcome is known.
            if (DependencyService.Get<IUserIdentityService>().TMP_LoginWithEmailAndPassword(Email, Password).Result)
            {
                // The new page comes from the factory that the main page last used, cast from
                // Application.Current.MainPage.
                new NavigationService().ReplaceStackWithPage((Application.Current.MainPage as MainPage).LastUsedFactory.CreatePage());
            }
            else
            {
                // The alert is posted to the main thread. Its Czech text says the login failed
                // with the given e-mail and password, and its button reads "close".
                Device.BeginInvokeOnMainThread(() => {
                    Application.Current.MainPage.DisplayAlert("Přihlášení neúspěšné", "Se zadanou e-mailovou adresou a heslem se nepodařilo přihlásit.", "zavřít");
                });

            }
        }
    }
}
