/*
 * View model for a registration form. Each setter checks its input, updates a validity flag and a
 * colour, raises change notifications and refreshes RegisterCommand's CanExecute. The command
 * stays disabled until the email, the password and the confirmation all pass. Register calls the
 * identity service synchronously, then either rebuilds the main page's last used page or shows an
 * alert.
 */
using System;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace FestApp._TMP
{
    public class TMP_REG_VM : ViewModels.BaseViewModel
    {
        private string email;
        public string Email
        {
            get => email;
            set
            {
                // The pattern requires a final dotted part of at least two word characters; a null
                // value throws here because Regex.IsMatch rejects null input.
                if (Regex.IsMatch(value, @"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$"))
                {
                    IsEmailValid = true;

                    // A valid field takes the shared headline colour from application resources,
                    // and an invalid one is shown in red.
                    EmailColor = (Color)Application.Current.Resources["HeadlinePrimaryColor"];
                }
                else
                {
                    IsEmailValid = false;

                    EmailColor = Color.Red;
                }

                // The flags and colour are updated before the value is stored, so the command is
                // refreshed only after both are current.
                email = value;
                OnPropertyChanged(nameof(Email));
                RegisterCommand.ChangeCanExecute();
            }
        }

        private string password;
        public string Password
        {
            get => password;
            set
            {
                // At least ten characters: "abcdefghi" (9) fails and "abcdefghij" passes. A null
                // value throws here.
                if (value.Length >= 10)
                {
                    IsPasswordValid = true;

                    PasswordColor = (Color)Application.Current.Resources["HeadlinePrimaryColor"];
                }
                else
                {
                    IsPasswordValid = false;

                    PasswordColor = Color.Red;
                }

                password = value;
                OnPropertyChanged(nameof(Password));
                // Rechecks the match, because changing the password can break or restore agreement
                // with a confirmation typed earlier.
                CheckPasswordCheck();
                RegisterCommand.ChangeCanExecute();
            }
        }

        void CheckPasswordCheck()
        {
            // The comparison is ordinal and case-sensitive. Two nulls also count as a match, but a
            // password with a null confirmation does not.
            if ((Password != null && PasswordCheck != null && Password.Equals(PasswordCheck)) || (Password == null && PasswordCheck == null))
            {
                IsPasswordCheckValid = true;

                PasswordCheckColor = (Color)Application.Current.Resources["HeadlinePrimaryColor"];
            }
            else
            {
                IsPasswordCheckValid = false;

                PasswordCheckColor = Color.Red;
            }
        }

        private string passwordCheck;
        public string PasswordCheck
        {
            get => passwordCheck;
            set
            {
                passwordCheck = value;
                OnPropertyChanged(nameof(PasswordCheck));
                CheckPasswordCheck();
                RegisterCommand.ChangeCanExecute();
            }
        }

        private bool isEmailValid;
        public bool IsEmailValid
        {
            get => isEmailValid;
            set
            {
                isEmailValid = value;

                OnPropertyChanged(nameof(IsEmailValid));
            }
        }

        private Color emailColor;
        public Color EmailColor
        {
            get => emailColor;
            private set
            {
                emailColor = value;
                OnPropertyChanged(nameof(EmailColor));
            }
        }

        private Color passwordColor;
        public Color PasswordColor
        {
            get => passwordColor;
            private set
            {
                passwordColor = value;

                OnPropertyChanged(nameof(PasswordColor));
            }
        }

        private Color passwordCheckColor;
        public Color PasswordCheckColor
        {
            get => passwordCheckColor;
            private set
            {
                passwordCheckColor = value;
                OnPropertyChanged(nameof(PasswordCheckColor));
            }
        }

        private bool isPasswordValid;
        public bool IsPasswordValid
        {
            get => isPasswordValid;
            set
            {
                isPasswordValid = value;
                OnPropertyChanged(nameof(IsPasswordValid));
            }
        }

        private bool isPasswordCheckValid;
        public bool IsPasswordCheckValid
        {
            get => isPasswordCheckValid;
            set
            {
                isPasswordCheckValid = value;
                OnPropertyChanged(nameof(IsPasswordCheckValid));
            }
        }

        public Command RegisterCommand { get; }

        public TMP_REG_VM()
        {
            // All three flags start false, so the command is disabled until every field has been
            // set to a passing value.
            RegisterCommand = new Command(Register, () => IsEmailValid && isPasswordValid && IsPasswordCheckValid);
        }

        void Register()
        {
            // .Result blocks the calling thread until the task finishes; a faulted task surfaces
            // here as an AggregateException.
            if (DependencyService.Get<IUserIdentityService>().TMP_CreateProfileWithEmail(Email, Password).Result)
            {
                NavigationService navigationService = new NavigationService();

                // Rebuilds the page from the factory MainPage last recorded and hands it to
                // ReplaceStackWithPage.
                navigationService.ReplaceStackWithPage((Application.Current.MainPage as MainPage).LastUsedFactory.CreatePage());
            }
            else
            {
                // The alert is queued on the main thread, and Register returns without waiting for
                // it to close.
                Device.BeginInvokeOnMainThread(() => Application.Current.MainPage.DisplayAlert("Registrace neúspěšná", "Se zadanou e-mailovou adresou a heslem se nepodařilo registrovat.", "zavřít"));
            }
        }
    }
}
