/*
 * Downloads the programme and its change timestamp over HTTP through the native message handler,
 * with addresses, parsers and timeout taken from the config. GetProgrammeAsync first fetches the
 * timestamp through GetNewestProgrammeTimestampAsync. It then streams the programme body into the
 * configured parser and stamps the result with that time. Both methods report failures and return
 * null or the default DateTimeOffset, which callers test for.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using FestApp.ProgrammeModule.Models.Parser;
using Xamarin.Forms;
using ModernHttpClient;

namespace FestApp.ProgrammeModule.Models
{
    public class ProgrammeNetClient : IProgrammeNetClient
    {
        public ProgrammeNetClientConfig Config { get; private set; }

        public ProgrammeNetClient(ProgrammeNetClientConfig config)
        {
            Config = config;
        }

        #region Public methods

        /// <summary>
        /// Asynchronously gets the newest Programme from the server.
        /// </summary>
        /// <returns>Newest Programme</returns>
        public async Task<Programme> GetProgrammeAsync()
        {
            // Each call creates and disposes its own HttpClient, so no connection state is shared
            // between requests.
            using (var httpClient = new HttpClient(new NativeMessageHandler()))
            {
                // Config.Timeout counts whole seconds: a value of 30 allows 30 seconds for the
                // programme download, separate from the fixed 15 seconds used for the timestamp
                // request.
                httpClient.Timeout = TimeSpan.FromSeconds(Config.Timeout);

                if (!DependencyService.Get<INetworkService>().IsConnectedToNetwork())
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Device not connected to any network.");
                    return null;
                }

                try
                {
                    // A second connection is opened for the timestamp; if that call fails,
                    // LastUpdate is the default value rather than the download failing. The stamp
                    // is asked for first, so a change made on the server between the two requests
                    // leaves the stored copy stamped older than its content, never newer.
                    DateTimeOffset lastUpdate = await GetNewestProgrammeTimestampAsync();
                    using (Stream programmeData = await httpClient.GetStreamAsync(Config.ProgrammeUri))
                    {
                        // The parser receives the device's current culture rather than a fixed
                        // one.
                        Programme programme = await Config.ProgrammeParser.ParseProgrammeStreamAsync(programmeData, System.Globalization.CultureInfo.CurrentCulture);
                        // If the timestamp request failed, LastUpdate is default here, so a later
                        // IsProgrammeUpToDate check against a working server compares unequal and
                        // returns false.
                        programme.LastUpdate = lastUpdate;
                        return programme;
                    }
                }
                catch (Exception e)
                {
                    DependencyService.Get<IApplicationReportService>().ReportException(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Returns default(DateTimeOffset) when there is no network, the request fails, the body is
        /// blank or parsing throws; only a successfully parsed body produces any other value.
        /// </summary>
        public async Task<DateTimeOffset> GetNewestProgrammeTimestampAsync()
        {
            using (var httpClient = new HttpClient(new NativeMessageHandler()))
            {
                if (!DependencyService.Get<INetworkService>().IsConnectedToNetwork())
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Device not connected to any network.");
                    return default(DateTimeOffset);
                }

                httpClient.Timeout = TimeSpan.FromSeconds(15);

                string changedTime;
                try
                {
                    changedTime = await httpClient.GetStringAsync(Config.ProgrammeChangedTimeUri);
                }
                catch (Exception e)
                {
                    DependencyService.Get<IApplicationReportService>().ReportException(e);
                    return default(DateTimeOffset);
                }

                if (string.IsNullOrWhiteSpace(changedTime))
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Timestamp of last programme change couldn't be retrieved from the server.");
                    return default(DateTimeOffset);
                }

                try
                {
                    return Config.ProgrammeChangedTimeParser.ParseTimestamp(changedTime);
                }
                catch (Exception e)
                {
                    DependencyService.Get<IApplicationReportService>().ReportException(e);
                    return default(DateTimeOffset);
                }
            }
        }

        /// <summary>
        /// Does nothing. This connector does not support versions.
        /// </summary>
        /// <returns>Throws <see cref="NotImplementedException"/>.</returns>
        public Task<int> GetNewestProgrammeVersionAsync()
        {
            // Because the method is not async, the exception is raised at the call itself, before
            // any Task exists.
            throw new NotImplementedException("This client does not support versions. Please, use 'GetNewestProgrammeTimestampAsync()' instead.");
        }

        #endregion
    }
}
