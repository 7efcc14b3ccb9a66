/*
 * Contract for turning a timestamp string into a DateTimeOffset.
 */
using System;

namespace FestApp
{
    public interface ITimestampParser
    {
        DateTimeOffset ParseTimestamp(string timestamp);
    }
}
