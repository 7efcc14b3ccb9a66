namespace FestApp._TMP
{
    using FestApp.ProgrammeModule;
    using FestApp.ProgrammeModule.Models;
    using System;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    /// <summary>
    /// Manager for downloading and caching programme data specific for Calvivia 2018.
    /// </summary>
    public class Calvivia2018ProgrammeManager : IProgrammeManager
    {
        /// <summary>
        /// Service for identifying of the current user.
        /// </summary>
        private IUserIdentityService userIdentityService;

        /// <summary>
        /// Client for manipulating with local database (basically for caching programme data).
        /// </summary>
        private ILocalDatabaseClient databaseClient;

        /// <summary>
        /// Client for downloading of programme data online.
        /// </summary>
        private IProgrammeNetClient programmeNetClient;

        /// <summary>
        /// Initializes ProgrammeManager with default interfaces.
        /// </summary>
        /// <param name="userIdentityService">Service for identifying of the user.</param>
        /// <param name="databaseClient">Client for saving data in local storage.</param>
        /// <param name="client">Client for downloading programme from Web.</param>
        public Calvivia2018ProgrammeManager(IUserIdentityService userIdentityService, ILocalDatabaseClient databaseClient, IProgrammeNetClient client)
        {
            // The userIdentityService field is stored but not read by any method of this class.
            this.userIdentityService = userIdentityService;
            this.databaseClient = databaseClient;
            this.programmeNetClient = client;
        }

        /// <summary>
        /// Downloads new programme from web and stores it into local database.
        /// If device is not connected to network, false is returned.
        /// </summary>
        /// <returns>True, if refreshing was successful. If not, returns false.</returns>
        public async Task<bool> RefreshLocalProgrammeAsync()
        {
            Programme newProgramme = null;

            try
            {
                // is phone connected to network?
                if (!DependencyService.Get<INetworkService>().IsConnectedToNetwork())
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Device not connected to any network.");

                    return false;
                }

                /*Download and store programme*/

                // downlad programme
                newProgramme = await programmeNetClient.GetProgrammeAsync();
                // The net client returns null on any download or parse failure, so this is the
                // only failure signal from it.
                if (newProgramme == null)
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Programme download failed.");
                    return false; // donwload failed
                }

                // replace old programme with new one
                if (!databaseClient.SaveNewProgramme(newProgramme))
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Programme saving into database failed.");
                    return false; // saving failed
                }

                return true;
            }
            catch (Exception e)
            {
                DependencyService.Get<IApplicationReportService>().ReportException(e);

                return false; // error
            }
        }

        /// <summary>
        /// Compares local programe and online version.
        /// </summary>
        /// <returns>true, if local version is up-to-date; false, if is there some newer version available; null, if there are some error while checking.</returns>
        public async Task<bool?> IsProgrammeUpToDate()
        {
            try
            {
                // The net client returns 0 when offline or on any error, so 0 is treated as
                // "unknown" rather than as a real version.
                int digest = await this.programmeNetClient.GetNewestProgrammeVersionAsync();
                if (digest.Equals(0))
                    return null;
                else
                    return this.databaseClient.GetLastProgrammeVersion().Equals(digest);
            }
            catch (Exception e)
            {
                DependencyService.Get<IApplicationReportService>().ReportException(e);
                return null;
            }
        }
    }
}
