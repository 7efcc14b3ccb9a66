/*
 * Signs in and registers from a login view pushed over the alternative programme page, going
 * through the app's identity service. Both paths must end with the navigation stack rebuilt to a
 * single, new alternative programme page and the identity's user email set. Bad input either keeps
 * the action button disabled or shows a failure alert.
 */
using System;
using FestApp._TMP;
using FestApp.ProgrammeModule.Views;
using Xamarin.Forms;
using Xunit;

namespace FestApp.Tests
{
    public class LoginTests
    {
        private static Phone PhoneOnAlternativeView()
        {
            var phone = new Phone().StartWithStoredProgramme();
            phone.Tap("Alternativní zobrazení programu");
            // The login view is wrapped in a plain titled page so that it can be pushed onto the
            // detail's navigation.
            phone.MainPage.Detail.Navigation.PushAsync(new ContentPage { Title = "Přihlášení", Content = new LoginView() });
            phone.RunUntilIdle();
            return phone;
        }

        private static void AssertRebuiltAlternativeView(Phone phone, Page before)
        {
            phone.RunUntilIdle();
            var page = Assert.Single(phone.MainPage.Detail.Navigation.NavigationStack);
            Assert.IsType<ExperimentalProgrammePage>(page);
            // NotSame proves the page was built again rather than the login page simply being
            // popped.
            Assert.NotSame(before, page);
        }

        [Fact]
        public void LoginViewChecksTheAddressAndSignsInOnlyWithTheRightPassword()
        {
            var phone = PhoneOnAlternativeView();
            var shown = phone.MainPage.Detail.Navigation.NavigationStack[0];
            // Field 0 is the address and field 1 the password, counted from the top.
            phone.Type(0, "jana@festival");
            Assert.Contains("Neplatná e-mailová adresa.", phone.Screen);
            Assert.Contains("[ Přihlásit se ] (disabled)", phone.Screen);

            phone.Type(0, "jana@festival.cz");
            phone.Type(1, "spatne-heslo");
            Assert.DoesNotContain("Neplatná e-mailová adresa.", phone.Screen);
            phone.Tap("[ Přihlásit se ]");
            Assert.Contains("== alert: Přihlášení neúspěšné ==", phone.Screen);
            phone.Tap("[ zavřít ]");

            var identity = DependencyService.Get<IUserIdentityService>();
            // Creates the account directly through the service, so that only the password decides
            // the second sign-in.
            Assert.True(identity.TMP_CreateProfileWithEmail("jana@festival.cz", "dobre-heslo-1").Result);
            phone.Type(1, "dobre-heslo-1");
            phone.Tap("[ Přihlásit se ]");
            AssertRebuiltAlternativeView(phone, shown);
            Assert.Equal("jana@festival.cz", identity.UserEmail);
        }

        [Fact]
        public void RegisterPageGatesRegistrationByItsChecksAndSignsIn()
        {
            var phone = PhoneOnAlternativeView();
            var shown = phone.MainPage.Detail.Navigation.NavigationStack[0];
            phone.Tap("[ Ještě nemám účet ]");
            Assert.Contains("# Registrace", phone.Screen);
            Assert.Contains("[ Zaregistrovat se ] (disabled)", phone.Screen);

            phone.Type(0, "petr@festival.info");
            // Matching but short passwords, and then a long password with an unmatched
            // confirmation, both keep registration disabled.
            phone.Type(1, "kratke");
            phone.Type(2, "kratke");
            Assert.Contains("[ Zaregistrovat se ] (disabled)", phone.Screen);
            phone.Type(1, "dlouhe-heslo");
            Assert.Contains("[ Zaregistrovat se ] (disabled)", phone.Screen);
            phone.Type(2, "dlouhe-heslo");
            phone.Tap("[ Zaregistrovat se ]");
            AssertRebuiltAlternativeView(phone, shown);
            Assert.Equal("petr@festival.info", DependencyService.Get<IUserIdentityService>().UserEmail);

            // A second registration with the same address must fail with an alert.
            phone.MainPage.Detail.Navigation.PushAsync(new RegisterPage());
            phone.RunUntilIdle();
            phone.Type(0, "petr@festival.info");
            phone.Type(1, "jine-dlouhe-heslo");
            phone.Type(2, "jine-dlouhe-heslo");
            phone.Tap("[ Zaregistrovat se ]");
            Assert.Contains("== alert: Registrace neúspěšná ==", phone.Screen);
        }
    }
}
