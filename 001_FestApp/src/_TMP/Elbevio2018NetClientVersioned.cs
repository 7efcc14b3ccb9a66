/*
 * Builds a festival Programme from a JSON HTTP API and works out a programme version number for
 * update checks. GetProgrammeAsync fetches the current year first, because its ID goes into every
 * later URL. It then fetches locations, presenters, categories, schedule entries and timetable
 * showings, joining them through dictionaries keyed by the API's ID strings. Each fetch must come
 * before the fetches that look up its results, so entries follow presenters and categories, and
 * showings follow entries. The two fetching methods check the network first and turn any exception
 * into a reported error with a null or zero result, while the timestamp method always throws.
 */
namespace FestApp._TMP 
{
    using FestApp.ProgrammeModule;
    using FestApp.ProgrammeModule.Models;
    using HtmlAgilityPack;
    using Newtonsoft.Json.Linq;
    using ModernHttpClient;
    using Realms;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    /// <summary>
    /// Client for downloading programme data specific for Elbevio 2018.
    /// </summary>
    public class Elbevio2018NetClientVersioned : IProgrammeNetClient
    {
        /// <summary>
        /// Base url for all API calls.
        /// Url is completed by other parts. The setting FESTAPP_API_URL replaces the default.
        /// </summary>
        private readonly string BASE_URL = Environment.GetEnvironmentVariable("FESTAPP_API_URL") ?? "https://api.calvivia.cz/api/v1/";

        /// <summary>
        /// Current configuration of client.
        /// </summary>
        public ProgrammeNetClientConfig Config { get; private set; }

        /// <summary>
        /// Initializes the client.
        /// </summary>
        /// <param name="config">Configuration used for downloading.</param>
        public Elbevio2018NetClientVersioned(ProgrammeNetClientConfig config)
        {
            this.Config = config;
        }

        /// <summary>
        /// Downloads programme items from the HTTP API to local variables and returns it.
        /// </summary>
        /// <returns>Downloaded programme. If not connected to any network or download fails, returns null.</returns>
        public async Task<Programme> GetProgrammeAsync()
        {
            // A new HttpClient with the native handler is created for each call and disposed when
            // the using block ends, including on the early null return.
            using (HttpClient client = new HttpClient(new NativeMessageHandler()))
            {
                Programme programme = new Programme();
                List<Programmeline> lines = new List<Programmeline>();
                // These lookup tables are filled during the parse: infoSet and assignedPresenters
                // are keyed by schedule entry ID, talkers by presenter ID, and typyPristupnych
                // maps a category ID to its category name.
                Dictionary<string, ProgrammeInfo> infoSet = new Dictionary<string, ProgrammeInfo>();
                Dictionary<string, Person> talkers = new Dictionary<string, Person>();
                Dictionary<string, List<Person>> assignedPresenters = new Dictionary<string, List<Person>>();
                Dictionary<string, string> typyPristupnych = new Dictionary<string, string>();

                // Config.Timeout is read as seconds; a request that runs longer throws, and the
                // catch below turns that into a null result.
                client.Timeout = TimeSpan.FromSeconds(Config.Timeout);

                // is phone connected to network?
                if (!DependencyService.Get<INetworkService>().IsConnectedToNetwork())
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Device not connected to any network.");

                    // Null here, as for any download or parse failure, tells callers such as
                    // RefreshLocalProgrammeAsync that no programme is available.
                    return null;
                }

                try
                {
                    // rok festivalu
                    JToken yearData = JObject.Parse(await client.GetStringAsync(BASE_URL + "/elbevio/year/current/cs"))["year"];
                    // The year ID serves both as the string programme ID put into every following
                    // URL and, cast two lines below, as the integer event occurrence ID; a
                    // non-integer value throws and ends the download.
                    programme.ID = yearData["elbevioYearId"].ToString();
                    programme.LastUpdate = DateTime.Now;
                    programme.EventOccurenceId = (int)yearData["elbevioYearId"];
                    // The version comes from a separate request that yields 0 instead of throwing
                    // when it fails, so the programme is still returned, with version 0.
                    programme.Version = await GetNewestProgrammeVersionAsync();

                    // lokace
                    foreach (JToken locationData in JObject.Parse(await client.GetStringAsync(BASE_URL + "/schedule/locations/" + programme.ID + "/cs"))["locations"])
                    {
                        Place place = new Place()
                        {
                            ID = locationData["locationId"].ToString(),
                            Name = locationData["name"].ToString(),    
                        };

                        // Each location becomes a Place and a Programmeline that share one ID,
                        // giving exactly one line per location.
                        Programmeline line = new Programmeline()
                        {
                            ID = place.ID,
                            TargetPlace = place
                        };

                        // The local list exists only for the location lookup when showings are
                        // attached later; the same line object is also added to the programme.
                        lines.Add(line);

                        /* new observable collection */
                        programme.ProgrammeLines.Add(line);
                    }

                    // talkeri
                    foreach (JToken talkerData in JObject.Parse(await client.GetStringAsync(BASE_URL + "/schedule/presenters/" + programme.ID + "/cs"))["presenters"])
                    {
                        // Dictionary.Add throws on a repeated presenter ID, which ends the whole
                        // download through the catch.
                        talkers.Add(talkerData["presenterId"].ToString(), new Person
                        {
                            ID = talkerData["presenterId"].ToString(),
                            FirstName = talkerData["name"].ToString(),
                            Introduction = talkerData["text"].ToString()
                        });
                    }

                    // typy
                    foreach (JToken typeData in JObject.Parse(await client.GetStringAsync(BASE_URL + "/schedule/categories/" + programme.ID + "/cs"))["categories"])
                    {
                        typyPristupnych.Add(typeData["scheduleCategoryId"].ToString(), typeData["name"].ToString());
                    }

                    // akce
                    foreach (JToken actionData in JObject.Parse(await client.GetStringAsync(BASE_URL + "/schedule/entries/" + programme.ID + "/cs"))["entries"])
                    {
                        ProgrammeType TYPE;
                        // The entry's category ID must have appeared in the categories response,
                        // or the lookup throws KeyNotFoundException and the method returns null.
                        // Matching is on the exact, case-sensitive category name; several names
                        // map to the same type, and any unlisted name becomes Unknown.
                        switch (typyPristupnych[actionData["scheduleCategoryId"].ToString()])
                        {
                            case "Projekce":
                                TYPE = ProgrammeType.Projection;
                                break;

                            case "Přednáška":
                                TYPE = ProgrammeType.Talk;
                                break;

                            case "Workshop":
                                TYPE = ProgrammeType.Workshop;
                                break;

                            case "Nový přednášejicí":
                                TYPE = ProgrammeType.Talk;
                                break;

                            case "Ceremoniál":
                                TYPE = ProgrammeType.Performance;
                                break;

                            case "Soutěž":
                                TYPE = ProgrammeType.Contest;
                                break;

                            case "Beseda":
                                TYPE = ProgrammeType.Discussion;
                                break;

                            case "Zavřeno":
                                TYPE = ProgrammeType.Unknown;
                                break;

                            default:
                                TYPE = ProgrammeType.Unknown;
                                break;
                        }

                        HtmlDocument htmlSnippet = new HtmlDocument();
                        // The entry text is HTML-decoded and then parsed so that InnerText drops
                        // the markup: encoded bold tags around the word Hi decode to real tags,
                        // and only Hi is kept as the annotation.
                        htmlSnippet.LoadHtml(System.Net.WebUtility.HtmlDecode(actionData["text"].ToString()));
                        infoSet.Add(actionData["scheduleEntryId"].ToString(), new ProgrammeInfo
                        {
                            ID = actionData["scheduleEntryId"].ToString(),
                            Anotation = htmlSnippet.DocumentNode.InnerText,
                            Title = actionData["name"].ToString(),
                            Type = TYPE,
                            Category = ""
                        });

                        List<Person> assignedTalkers = new List<Person>();
                        // Every presenter ID listed on the entry must exist in talkers. The Person
                        // objects are shared, so a presenter on several entries is the same
                        // instance in each list.
                        foreach (JToken talkerId in actionData["presenterIds"])
                        {
                            assignedTalkers.Add(talkers[talkerId.ToString()]);
                        }
                        assignedPresenters.Add(actionData["scheduleEntryId"].ToString(), assignedTalkers);
                    }

                    // programove polozky
                    foreach (JToken showData in JObject.Parse(await client.GetStringAsync(BASE_URL + "/schedule/timetable/" + programme.ID + "/cs"))["timetable"])
                    {
                        // Start and End are parsed with DateTime.Parse under the current culture.
                        // The showing's entry ID must already be in infoSet and
                        // assignedPresenters, or the lookup throws and the download returns null.
                        ProgrammeSession session = new ProgrammeSession
                        {
                            ID = showData["scheduleShowingId"].ToString(),
                            Start = DateTime.Parse(showData["from"].ToString()),
                            End = DateTime.Parse(showData["to"].ToString()),
                            ProgrammeNote = showData["note"].ToString(),
                            ProgrammeInfo = infoSet[showData["scheduleEntryId"].ToString()],
                        };

                        foreach (Person item in assignedPresenters[showData["scheduleEntryId"].ToString()])
                        {
                            /* new observable collection */
                            session.Talkers.Add(item);
                        }

                        /* ProgrammeLine link */
                        Programmeline line_link = lines.Find(x => x.TargetPlace.ID == showData["locationId"].ToString());
                        // Find returns null when no location has the showing's locationId, so this
                        // Add then throws and the whole download returns null; otherwise the
                        // showing is attached to its location's line.
                        line_link.ProgrammeItems.Add(session);
                    }

                    return programme;
                }
                catch (System.Exception e)
                {
                    DependencyService.Get<IApplicationReportService>().ReportException(e);
                    return null;
                }
            }
        }

        /// <summary>
        /// Does nothing. This connector does not support timestamps.
        /// </summary>
        /// <returns>Throws <see cref="NotImplementedException"/>.</returns>
        public Task<DateTimeOffset> GetNewestProgrammeTimestampAsync()
        {
            // The method is not async, so the exception is thrown directly at the call instead of
            // being stored in a returned task.
            throw new NotImplementedException("This client does not support timestamps. Please, use 'GetNewestProgrammeVersionAsync()' instead.");
        }

        /// <summary>
        /// Returns http/json version identifier of the programme.
        /// </summary>
        /// <returns>Version (as a int).</returns>
        public async Task<int> GetNewestProgrammeVersionAsync()
        {
            using (HttpClient client = new HttpClient(new NativeMessageHandler()))
            {
                client.Timeout = TimeSpan.FromSeconds(Config.Timeout);

                // is phone connected to network?
                if (!DependencyService.Get<INetworkService>().IsConnectedToNetwork())
                {
                    DependencyService.Get<IApplicationReportService>().LogEvent("Device not connected to any network.");

                    // Zero is the failure value: IsProgrammeUpToDate treats a zero version as
                    // unknown and returns null.
                    return 0;
                }

                try
                {
                    JToken versionData = JObject.Parse(await client.GetStringAsync(BASE_URL + "/elbevio/versions"))["versions"];
                    int version = 0;
                    // The version is the sum of every version field in the versions array, so a
                    // rise in any one of them raises the total; for entries 3, 5 and 2 the result
                    // is 10. An empty array also gives 0, which callers read as failure.
                    foreach (JToken versionNumber in versionData)
                    {
                        version += (int)versionNumber["version"];
                    }

                    return version;
                }
                catch (Exception e)
                {
                    DependencyService.Get<IApplicationReportService>().ReportException(e);
                    return 0;
                }  
            }
        }
    }
}
