/*
 * Holds an event's display name together with its programme network client settings, both set only
 * in the constructor.
 */
using FestApp.ProgrammeModule.Models;

namespace FestApp
{
    public class EventConfig
    {
        public string EventName { get; private set; }
        public ProgrammeNetClientConfig ProgrammeNetClientConfiguration { get; private set; }

        public EventConfig(string eventName,
            ProgrammeNetClientConfig programmeNetClientConfiguration)
        {
            EventName = eventName;
            ProgrammeNetClientConfiguration = programmeNetClientConfiguration;
        }
    }
}
