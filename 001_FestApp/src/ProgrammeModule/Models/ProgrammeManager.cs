/*
 * Keeps the locally stored programme in step with the server. RefreshLocalProgrammeAsync checks
 * connectivity, downloads through the injected net client and passes the result to the local
 * database client. IsProgrammeUpToDate compares the server's change timestamp with the stored one.
 * Failures become return values (false or null), and exceptions are reported rather than thrown.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace FestApp.ProgrammeModule.Models
{
    public class ProgrammeManager : IProgrammeManager
    {
        private IUserIdentityService userIdentityService;
        private ILocalDatabaseClient databaseClient;
        private IProgrammeNetClient programmeNetClient;

        public ProgrammeManager(IUserIdentityService userIdentityService, ILocalDatabaseClient databaseClient, IProgrammeNetClient client)
        {
            this.userIdentityService = userIdentityService;
            this.databaseClient = databaseClient;
            programmeNetClient = client;
        }
        /// <summary>
        /// Returns true only when a programme was downloaded and the database replaced its stored
        /// copy; each failed step logs an event and returns false.
        /// </summary>
        public async Task<bool> RefreshLocalProgrammeAsync()
        {
            Programme newestProgramme = null;

            try
            {
                if (!DependencyService.Get<INetworkService>().IsConnectedToNetwork())
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Device not connected to any network.");
                    return false;
                }

                newestProgramme = await programmeNetClient.GetProgrammeAsync();
                // GetProgrammeAsync reports its own errors and returns null instead of throwing,
                // so connectivity, download and parse failures all arrive here as null.
                if (newestProgramme == null)
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Programme download failed.");
                    return false;
                }
                if (! databaseClient.SaveNewProgramme(newestProgramme))
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Programme saving into database failed.");
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                DependencyService.Get<IApplicationReportService>().ReportException(e);
                return false;
            }
            
        }
        
        /// <summary>
        /// Compares the server's last programme change time with the locally stored one.
        /// </summary>
        /// <returns>True if up to date, false if not, null if the server's timestamp is unavailable</returns>
        public async Task<bool?> IsProgrammeUpToDate()
        {
            try
            {
                DateTimeOffset serverTimestamp = await programmeNetClient.GetNewestProgrammeTimestampAsync();

                // The net client returns the default value whenever it fails, so default means
                // "unknown" and yields null; otherwise an empty database, which also reports
                // default, would compare equal and look up to date.
                if (serverTimestamp.Equals(default(DateTimeOffset)))
                {
                    return null;
                }
                else
                {
                    return databaseClient.GetProgrammeLastChangeTime() == serverTimestamp;
                }
            }
            catch (Exception e)
            {
                DependencyService.Get<IApplicationReportService>().ReportException(e);
                return null;
            }
        }
    }
}
