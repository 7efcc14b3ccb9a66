/*
 * Static helpers that create services outside the Autofac container. Some return platform
 * implementations from Xamarin DependencyService, and the others build new objects on every call.
 * ProgrammeManager combines them: it pairs the DependencyService user identity with a new Realm
 * client and a network client whose settings are built separately from the ones
 * ProgrammeNetClientConfig returns.
 */
using System;
using FestApp._TMP;
using FestApp.ProgrammeModule.Models;
using FestApp.ProgrammeModule.Models.Parser;
using Xamarin.Forms;

namespace FestApp
{
    /// <summary>
    /// Holds utility static methods for creating and configuring 
    /// application context dependent objects.
    /// </summary>
    public static class Factory
    {
        public static IDeviceOrientationManager DeviceOrientationService()
        {
            return DependencyService.Get<IDeviceOrientationManager>();
        }

        public static IProgrammeNetClient ProgrammeNetClient()
        {
            // This passes null for the first four arguments and 15 for the last, the same as
            // DependencyContainerConfig, and does not use ProgrammeNetClientConfig below.
            return new Elbevio2018NetClientVersioned(new ProgrammeNetClientConfig(null, null, null, null, 15));
        }

        public static EventConfig EventConfig()
        {
            return new EventConfig("Elbevio 2018", ProgrammeNetClientConfig());
        }

        /// <summary>
        /// Each call creates a new parser and a new settings object, and nothing is cached between
        /// calls.
        /// </summary>
        public static ProgrammeNetClientConfig ProgrammeNetClientConfig()
        {
            return new ProgrammeNetClientConfig(
                new Uri("https://programme.example/bakalarka/test_data.xml"),
                ProgrammeParser(),
                new Uri("https://programme.example/bakalarka/timestamp"),
                null,
                30);
        }

        public static IProgrammeParser ProgrammeParser()
        {
            return new CondroidProgrammeXMLParser();
        }

        public static IApplicationReportService Logger()
        {
            return DependencyService.Get<IApplicationReportService>();
        }

        public static IProgrammeManager ProgrammeManager()
        {
            return new Calvivia2018ProgrammeManager(UserIdentityService(), new RealmDatabaseClient(), ProgrammeNetClient());
        }

        public static IUserIdentityService UserIdentityService()
        {
            return DependencyService.Get<IUserIdentityService>();
        }
    }
}
