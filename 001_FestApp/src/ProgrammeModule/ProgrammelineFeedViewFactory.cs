/*
 * IPageFactory that stores a Programmeline key and, on each CreatePage call, builds a
 * ProgrammelineFeedView around a view model that receives that key and a Realm from the dependency
 * container.
 */
using FestApp.ViewModels;
using Xamarin.Forms;
using Autofac;
using Realms;

namespace FestApp.ProgrammeModule
{
    internal class ProgrammelineFeedViewFactory : IPageFactory
    {
        string programmelineKey;

        public ProgrammelineFeedViewFactory(string programmelineKey)
        {
            this.programmelineKey = programmelineKey;
        }

        public Page CreatePage()
        {
            // Each call builds a fresh container and lifetime scope; the resolved Realm is handed
            // to the view model before the scope is disposed at the end of the using block.
            using (var scope = DependencyContainerConfig.BuildContainer().BeginLifetimeScope())
            {
                var realm = scope.Resolve<Realm>();
                
                return new FestApp.ProgrammeModule.Views.ProgrammelineFeedView(new FestApp.ProgrammeModule.ViewModels.ProgrammelineFeedViewModel(this.programmelineKey, realm));
            }
        }
    }
}
