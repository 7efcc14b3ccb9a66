/*
 * Changes the navigation stack of the Detail page inside the app's main page. Every method casts
 * Application.Current.MainPage to MainPage, so each one throws InvalidCastException if the main
 * page is any other type.
 */
using System;
using System.Threading.Tasks;
using FestApp.ProgrammeModule.Models;
using FestApp.ProgrammeModule.Views;
using Xamarin.Forms;

namespace FestApp
{
    public class NavigationService
    {

        public NavigationService()
        {

        }

        public void ReplaceStackWithPage(Page newRoot)
        {
            var navigation = ((MainPage)Application.Current.MainPage).Detail.Navigation;

            // This work runs later on the main thread, and the method returns before it finishes.
            // Inserting newRoot beneath the current root and then popping to root leaves newRoot
            // as the only page on the stack.
            Device.BeginInvokeOnMainThread(async () =>
            {
                navigation.InsertPageBefore(newRoot, navigation.NavigationStack[0]);

                await navigation.PopToRootAsync();
            });


        }

        public async Task InsertPageAtTop(Page newTop)
        {
            await ((MainPage)Application.Current.MainPage).Detail.Navigation.PushAsync(newTop);
        }

        public async Task<Page> RemovePageFromTop()
        {
            return await ((MainPage)Application.Current.MainPage).Detail.Navigation.PopAsync();
        }
    }
}
