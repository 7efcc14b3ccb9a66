/*
 * Builds a Programme from an XML export on the thread pool. ParseProgrammeStreamAsync first makes
 * one programme line per distinct room name, then turns each programme element into a session
 * carrying its parsed info and optional author, filed under the line whose place ID equals its
 * room. The three private helpers each read one part of an element. Every call fills the same
 * Programme held by the instance.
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
    /// Parser for condrod programme
    /// </summary>
    public class CondroidProgrammeXMLParser : IProgrammeXMLParser, IProgrammeParser
    {
        /// <summary>
        /// Created once per instance and returned by every call; a second parse on the same parser
        /// appends to the lines already there.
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
            // XML loading and all parsing run on the thread pool; the culture argument is never
            // read.
            return Task.Run(() =>
            {
                XDocument document = XDocument.Load(xmlStream);

                IEnumerable<string> places = (from placeNode in document.Root.Elements("programme").Elements("location") select placeNode.Value).Distinct();

                // Rooms come from location elements; only when no programme element has one are
                // program-line values used instead.
                if (places.Count() == 0)
                {
                    places = (from placeNode in document.Root.Elements("programme").Elements("program-line") select placeNode.Value).Distinct();
                }

                foreach (string roomName in places)
                {
                    // The room name serves as line ID, place ID and displayed name.
                    this.programme.ProgrammeLines.Add(new Programmeline
                    {
                        ID = roomName,
                        TargetPlace = new Place
                        {
                            ID = roomName,
                            Name = roomName
                        }
                    });
                }

                foreach (XElement actionNode in document.Root.Elements("programme"))
                {
                    ProgrammeInfo programmeInfo = this.ParseActionInfo(actionNode);

                    // A new Person per element, so one author listed twice gives two objects
                    // sharing the same ID.
                    Person person = null;

                    if (actionNode.Element("author") != null)
                    {
                        person = new Person();
                        person.FirstName = actionNode.Element("author").Value;
                        person.ID = person.FirstName;
                    }

                    ProgrammeSession session = this.ParseSessionInfo(actionNode);
                    session.ProgrammeInfo = programmeInfo;

                    if (person != null)
                    {
                        session.Talkers.Add(person);
                    }

                    string roomID;

                    // An element without location falls back to program-line; if both are missing,
                    // Value throws NullReferenceException.
                    if (actionNode.Element("location") != null)
                    {
                        roomID = actionNode.Element("location").Value;
                    }
                    else
                    {
                        roomID = actionNode.Element("program-line").Value;
                    }
                    // When rooms were taken from location elements, a program-line fallback may
                    // match no line, and the null-conditional add then drops the session.
                    Programmeline programmeLine = this.programme.ProgrammeLines.FirstOrDefault(x => x.TargetPlace.ID.Equals(roomID));

                    programmeLine?.ProgrammeItems.Add(session);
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
            // type, program-line, title and pid are required here, since a missing one makes Value
            // throw; only annotation may be absent.
            string mark = actionNode.Element("type").Value;

            ProgrammeInfo info = new ProgrammeInfo();

            HtmlDocument doc = new HtmlDocument();
            // Annotation HTML is parsed and reduced to its text content, so tags are stripped.
            doc.LoadHtml(actionNode.Element("annotation")?.Value ?? "");
            info.Anotation = doc.DocumentNode.InnerText;
            info.Category = actionNode.Element("program-line").Value;
            info.Title = actionNode.Element("title").Value;

            info.ID = actionNode.Element("pid").Value;
            info.Type = this.ParseProgrammeType(mark);

            return info;
        }

        /// <summary>
        /// Parse xml node to programme session
        /// </summary>
        /// <param name="actionNode">xml node represnt action</param>
        /// <returns>Programme session</returns>
        private ProgrammeSession ParseSessionInfo(XElement actionNode)
        {
            // Times are parsed with DateTime.Parse under the current culture; the session shares
            // its ID with its info, both taken from pid.
            return new ProgrammeSession()
            {
                Start = DateTime.Parse(actionNode.Element("start-time").Value),
                End = DateTime.Parse(actionNode.Element("end-time").Value),
                ID = actionNode.Element("pid").Value
            };
        }

        /// <summary>
        /// Parse mark symbol to enum
        /// </summary>
        /// <param name="mark">symbol to represent programme type</param>
        /// <returns>Programme type</returns>
        private ProgrammeType ParseProgrammeType(string mark)
        {
            // Marks C and H both become Performance; any other mark, including lower-case letters,
            // becomes Unknown, so Games and Additional never result here.
            switch (mark)
            {
                case "B": return ProgrammeType.Discussion;
                case "C": return ProgrammeType.Performance;
                case "F": return ProgrammeType.Projection;
                case "H": return ProgrammeType.Performance;
                case "P": return ProgrammeType.Talk;
                case "Q": return ProgrammeType.Contest;
                case "W": return ProgrammeType.Workshop;
            }
            return ProgrammeType.Unknown;
        }
    }
}
