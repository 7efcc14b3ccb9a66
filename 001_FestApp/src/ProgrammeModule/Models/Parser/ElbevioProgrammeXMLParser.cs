/*
 * Builds a Programme from an XML export on the thread pool. ParseProgrammeStreamAsync reads the
 * root's update stamp, creates one programme line per distinct room code with a display name from
 * namesOfPlaces, then turns every time element of every akce into a session filed under its room's
 * line. All sessions of one akce share one ProgrammeInfo and one optional Person. Results
 * accumulate in the single Programme held by the instance.
 */
namespace FestApp.ProgrammeModule.Models.Parser
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Xml.Linq;

    using HtmlAgilityPack;

    /// <summary>
    /// Parser for elbevioivaly xml programme
    /// </summary>
    public class ElbevioProgrammeXMLParser : IProgrammeXMLParser, IProgrammeParser
    {
        /// <summary>
        /// Room code to display name; codes match case-sensitively, and a room code missing from
        /// this table makes parsing throw KeyNotFoundException. It is static, so entries added at
        /// runtime affect every instance.
        /// </summary>
        public static Dictionary<string, string> namesOfPlaces = new Dictionary<string, string>
                                                              {
                                                                  { "A", "sál A" },
                                                                  { "B", "sál B" },
                                                                  { "C", "sál C" },
                                                                  { "G", "galerie Rotundy" },
                                                                  { "R", "Rotunda" },
                                                                  { "A1s", "A1 stage" },
                                                                  { "A1b", "A1 balkon" },
                                                                  { "H", "herna" },
                                                                  { "chill", "relax" },
                                                                  { "ddr", "DDR" },
                                                                  { "ddr2", "DDR2" },
                                                                  { "M", "Morava" },
                                                                  { "Br", "Brno" },
                                                                  { "v", "venku" },
                                                                  { "s", "Stan bojovníků" },
                                                                  { "mod", "módní koutek" }
                                                              };
        /// <summary>
        /// One Programme per parser instance, returned by every call; reusing the parser appends
        /// lines and sessions to it.
        /// </summary>
        private Programme programme = new Programme();

        /// <summary>
        /// Parse xml stream to Programme object
        /// </summary>
        /// <param name="xmlStream">xml stream of programme to parse</param>
        /// <param name="cultureInfo">language of programme, now unsupported</param>
        /// <returns>Programme object</returns>
        public Task<Programme> ParseProgrammeStreamAsync(Stream xmlStream, CultureInfo cultureInfo)
        {
            return Task.Run(() =>
            {
                XDocument document = XDocument.Load(xmlStream);
                // The root must carry a last-update attribute; its text is kept verbatim as the
                // programme ID and also parsed as the last-update time.
                string lastUpdate = document.Root.Attribute("last-update").Value;
                this.programme.ID = lastUpdate;
                // DateTimeOffset.Parse throws FormatException if the text is not a recognisable
                // date.
                this.programme.LastUpdate = DateTimeOffset.Parse(lastUpdate);

                // Room codes are gathered from every sal under every time of every akce, so each
                // session's room has a line before sessions are filed.
                IEnumerable<string> places = from placeNode in document.Root.Elements("akce").Elements("time").Elements("sal") select placeNode.Value;

                // Distinct keeps one line per code even when many sessions share a room.
                foreach (string roomID in places.Distinct())
                {
                    this.programme.ProgrammeLines.Add(new Programmeline
                    {
                        ID = roomID,
                        TargetPlace = new Place
                        {
                            ID = roomID,
                            Name = namesOfPlaces[roomID]
                        }
                    });
                }

                foreach (XElement actionNode in document.Root.Elements("akce"))
                {
                    ProgrammeInfo programmeInfo = this.ParseActionInfo(actionNode);

                    Person person = null;

                    // The speaker becomes one Person shared by every session of this akce,
                    // identified by the speaker text itself.
                    if (actionNode.Element("prednasejici") != null)
                    {
                        person = new Person();
                        person.FirstName = actionNode.Element("prednasejici").Value;
                        person.Introduction = "";
                        // Introduction ends as null when medailonek is absent, whereas ImagePath
                        // falls back to an empty string.
                        person.Introduction = actionNode.Element("medailonek")?.Value;
                        person.ImagePath = actionNode.Element("foto_image") != null ? actionNode.Element("foto_image").Value : "";
                        person.ID = person.FirstName;
                    }

                    IEnumerable<XElement> sessions = from session in actionNode.Elements("time") select session;

                    foreach (XElement session in sessions)
                    {
                        // Each time element is a separate session; an akce with three time
                        // elements yields three sessions holding the same info object.
                        ProgrammeSession progs = this.ParseSessionInfoFromTimeNode(session);

                        progs.ProgrammeInfo = programmeInfo;

                        if (person != null)
                        {
                            progs.Talkers.Add(person);
                        }

                        // Every sal value was collected above, so the lookup finds a line; a time
                        // element without sal throws NullReferenceException here.
                        string roomID = session.Element("sal").Value;
                        Programmeline programmeLine = this.programme.ProgrammeLines.FirstOrDefault(x => x.TargetPlace.ID == roomID);

                        programmeLine?.ProgrammeItems.Add(progs);
                    }
                }

                return this.programme;
            });
        }

        /// <summary>
        /// Parse xml node to programme info
        /// </summary>
        /// <param name="actionNode">xml node represnt action</param>
        /// <returns>Programme info</returns>
        private ProgrammeInfo ParseActionInfo(XElement actionNode)
        {
            // typ, nazev and id are required, since a missing one makes Value throw; anotace is
            // optional.
            string mark = actionNode.Element("typ").Value;

            ProgrammeInfo info = new ProgrammeInfo();

            HtmlDocument doc = new HtmlDocument();
            // HTML in the annotation is parsed and only its text content kept.
            doc.LoadHtml(actionNode.Element("anotace")?.Value ?? "");
            info.Anotation = doc.DocumentNode.InnerText;

            // Category is not filled by this parser.
            info.Title = actionNode.Element("nazev").Value;

            info.ID = actionNode.Element("id").Value;
            info.Type = this.ParseProgrammeType(actionNode.Element("typ").Value);

            return info;
        }

        /// <summary>
        /// Parse xml node to film info
        /// </summary>
        /// <param name="filmNode">xml node represent film</param>
        /// <returns>Film info</returns>
        private Film ParseFilmInfo(XElement filmNode)
        {
            // Each credit element is optional; a present one adds a single Person with the whole
            // text as first name, and production becomes a Company.
            string director = filmNode.Element("rezie")?.Value;
            string scriptWriter = filmNode.Element("scenar")?.Value;
            string musicProducer = filmNode.Element("hudba")?.Value;
            string production = filmNode.Element("produkce")?.Value;
            string year = filmNode.Element("rok")?.Value;

            Film info = new Film();

            if (director != null)
            {
                info.Directors.Add(new Person { FirstName = director });
            }

            if (scriptWriter != null)
            {
                info.Writers.Add(new Person { FirstName = scriptWriter });
            }

            if (musicProducer != null)
            {
                info.Music.Add(new Person { FirstName = musicProducer });
            }

            if (production != null)
            {
                info.Production = new Company { Name = production };
            }

            if (year != null)
            {
                // int.Parse throws FormatException for a year such as "1999-2000" or an empty
                // element.
                info.YearOfProduction = int.Parse(year);
            }

            return info;
        }

        /// <summary>
        /// Parse xml node to programme session
        /// </summary>
        /// <param name="timeNode">xml node represent session time</param>
        /// <returns>Programme session</returns>
        private ProgrammeSession ParseSessionInfoFromTimeNode(XElement timeNode)
        {
            // start/stamp, konec/stamp and the tid attribute are required; the session ID comes
            // from tid, so it differs from the akce id, and a missing poznamka leaves the note
            // null.
            return new ProgrammeSession()
            {
                Start = DateTime.Parse(timeNode.Element("start").Element("stamp").Value),
                End = DateTime.Parse(timeNode.Element("konec").Element("stamp").Value),
                ID = timeNode.Attribute("tid").Value,
                ProgrammeNote = timeNode.Element("poznamka")?.Value
            };
        }

        /// <summary>
        /// Parse mark symbol to enum
        /// </summary>
        /// <param name="mark">symbol to represent programme type</param>
        /// <returns>Programme type</returns>
        private ProgrammeType ParseProgrammeType(string mark)
        {
            // F, S and V all become Projection and H becomes Games; unmatched marks give Unknown,
            // and Additional is never produced.
            switch (mark)
            {
                case "F": return ProgrammeType.Projection;
                case "S": return ProgrammeType.Projection;
                case "W": return ProgrammeType.Workshop;
                case "P": return ProgrammeType.Talk;
                case "C": return ProgrammeType.Contest;
                case "H": return ProgrammeType.Games;
                case "B": return ProgrammeType.Discussion;
                case "D": return ProgrammeType.Performance;
                case "V": return ProgrammeType.Projection;
            }
            return ProgrammeType.Unknown;
        }
    }
}
