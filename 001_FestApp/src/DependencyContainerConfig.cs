/*
 * Builds the Autofac container for the app. A static constructor first assembles the navigation
 * menu, the programme network client settings and the event settings, and keeps them in static
 * fields. BuildContainer then registers pages, view models, services and the Realm database, and
 * hands those stored objects to the types that need them through typed parameters or delegates.
 * The static constructor runs on first use of the class, so these objects exist before
 * BuildContainer registers anything.
 */
using System;
using System.Collections.Generic;
using Autofac;
using FestApp._TMP;
using FestApp.Menu;
using FestApp.ProgrammeModule;
using FestApp.ProgrammeModule.Models;
using FestApp.ProgrammeModule.Models.Parser;
using FestApp.ProgrammeModule.Views;
using FestApp.ViewModels;
using Realms;
using Xamarin.Forms;

namespace FestApp
{
    public sealed class DependencyContainerConfig
    {

        private static IEnumerable<MasterPageMenuItemViewModel> _menuItems;
        private static ProgrammeNetClientConfig _programmeNetClientConfig;
        private static EventConfig _eventConfig;

        static DependencyContainerConfig()
        {

            // Define Menu Items
            var menuItems = new List<MasterPageMenuItemViewModel>();
            // Each day entry pairs a label with a filter on the session's local start or end time,
            // and one session can match several days. For example, a session from Friday 23:00 to
            // Saturday 01:00 is listed under Friday because of its start and under Saturday
            // because it ends 60 minutes into Saturday.
            menuItems.Add(new MasterPageMenuItemViewModel("Pátek", "", new TabbedProgrammePageFactory("Pátek",
                new Predicate<ProgrammeSession>(x => x.Start.LocalDateTime.DayOfWeek.Equals(DayOfWeek.Friday)))));

            // A session that starts on Friday and ends on Saturday more than five minutes past
            // midnight also counts as Saturday.
            menuItems.Add(new MasterPageMenuItemViewModel("Sobota", "", new TabbedProgrammePageFactory("Sobota",
                new Predicate<ProgrammeSession>(x =>
                    x.Start.LocalDateTime.DayOfWeek.Equals(DayOfWeek.Saturday) ||
                    // Include midnight hour in saturday
                    x.End.LocalDateTime.DayOfWeek.Equals(DayOfWeek.Saturday) &&
                    x.End.LocalDateTime.TimeOfDay.TotalMinutes > 5))));

            // Sunday is chosen by end time only, with no five-minute cutoff. A session from
            // Saturday 23:00 to Sunday 00:03 is therefore listed under Sunday, while the same
            // shape from Friday to Saturday would not be listed under Saturday.
            menuItems.Add(new MasterPageMenuItemViewModel("Neděle", "", new TabbedProgrammePageFactory("Neděle",
                new Predicate<ProgrammeSession>(x => x.End.LocalDateTime.DayOfWeek.Equals(DayOfWeek.Sunday)))));

            menuItems.Add(new MasterPageMenuItemViewModel(@"Alternativní zobrazení programu", "", new DefaultPageFactory(typeof(ExperimentalProgrammePage))));
            menuItems.Add(new MasterPageMenuItemViewModel(@"Oblíbené", "af_favourites.png", new FavoritedProgrammePageFactory()));
            menuItems.Add(new MasterPageMenuItemViewModel(@"Právě probíhá", "af_now.png", new NowProgrammePageFactory()));
            // This programme manager is built through Factory rather than the container, so its
            // user identity service comes from DependencyService when this static constructor
            // runs.
            menuItems.Add(new MasterPageMenuItemViewModel("Aktualizace dat o programu", "af_update.png", new ProgrammeUpdatePageFactory(Factory.ProgrammeManager()), true));
            menuItems.Add(new MasterPageMenuItemViewModel("Informace", "af_contact.png", new DefaultPageFactory(typeof(Calvivia2018InfoPage))));
            menuItems.Add(new MasterPageMenuItemViewModel("Mapy", "", new DefaultPageFactory(typeof(MapsPage))));
            menuItems.Add(new MasterPageMenuItemViewModel("Zprávy", "", new DefaultPageFactory(typeof(PushNotificationsHistoryPage))));


            // Configure Programme Client
            var programmeNetClientConfiguration = new ProgrammeNetClientConfig(null, null, null, null, 15);

            // Configure Event
            var eventConfig = new EventConfig("Calvivia 2018", programmeNetClientConfiguration);

            _menuItems = menuItems;
            _programmeNetClientConfig = programmeNetClientConfiguration;
            _eventConfig = eventConfig;

        }

        /// <summary>
        /// Each call builds a new container, but the menu list, client settings and event settings
        /// are the same static instances in every one of them.
        /// </summary>
        public static IContainer BuildContainer()
        {

            var builder = new ContainerBuilder();

            // Register App
            builder.RegisterType<App>().AsSelf();

            // Register new Programme manager

            builder.RegisterType<Calvivia2018ProgrammeManager>().As<IProgrammeManager>();


            builder.RegisterType<ProgrammeDownloadViewModel>().AsSelf();
            builder.RegisterType<IntroDownloadPage>().AsSelf();



            // The delegate runs on each resolution and asks Xamarin DependencyService, so a
            // platform implementation must be registered before anything that depends on
            // IUserIdentityService is resolved.
            builder.Register(c => DependencyService.Get<IUserIdentityService>());

            builder.RegisterType<RealmDatabaseClient>().As<ILocalDatabaseClient>();

            // The TypedParameter fills the constructor parameter of type ProgrammeNetClientConfig
            // with the static settings, and the container still supplies the other constructor
            // parameters.
            builder
                .RegisterType<Elbevio2018NetClientVersioned>()
                .As<IProgrammeNetClient>()
                .WithParameter(new TypedParameter(
                    typeof(ProgrammeNetClientConfig),
                    _programmeNetClientConfig));


            builder.RegisterType<MainPageViewModel>()
                .As<IMainPageViewModel>()
                .WithParameter(new TypedParameter(
                    typeof(IEnumerable<MasterPageMenuItemViewModel>),
                    _menuItems));

            // The delegate always returns the same static EventConfig, so every resolution shares
            // one instance.
            builder.Register(x => _eventConfig);
            // Because of SingleInstance, this delegate runs at most once per container, on the
            // first resolution, and every later request gets the same Realm, opened with schema
            // version 3 set on the default configuration.
            builder.Register(x =>
            {
                var extraEntitiesConfiguration = RealmConfiguration.DefaultConfiguration;
                extraEntitiesConfiguration.SchemaVersion = 3;
                return Realm.GetInstance(extraEntitiesConfiguration);
            })
            .SingleInstance();

            return builder.Build();

        }
    }
}
