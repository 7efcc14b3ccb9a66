/*
 * Holds the settings that ProgrammeNetClient reads: the programme address and change-time address,
 * a parser for each response, and the download timeout. Every value is set once in the constructor
 * and has a private setter.
 */
using System;
using FestApp.ProgrammeModule.Models.Parser;

namespace FestApp.ProgrammeModule.Models
{
    public class ProgrammeNetClientConfig
    {
        public Uri ProgrammeUri { get; private set; }

        public IProgrammeParser ProgrammeParser { get; private set; }

        public Uri ProgrammeChangedTimeUri { get; private set; }

        public ITimestampParser ProgrammeChangedTimeParser { get; private set; }

        /// <summary>
        /// Measured in seconds; ProgrammeNetClient passes it to TimeSpan.FromSeconds.
        /// </summary>
        public int Timeout { get; private set; }

        public ProgrammeNetClientConfig(Uri programmeUri, IProgrammeParser programmeParser, Uri programmeChangedTimeUri, ITimestampParser programmeChangedTimeParser, int timeout)
        {
            ProgrammeUri = programmeUri;
            ProgrammeParser = programmeParser;
            ProgrammeChangedTimeUri = programmeChangedTimeUri;
            ProgrammeChangedTimeParser = programmeChangedTimeParser;
            Timeout = timeout;
        }
    }
}
