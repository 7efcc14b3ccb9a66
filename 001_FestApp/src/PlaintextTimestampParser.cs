/*
 * Parses a timestamp string with DateTimeOffset.Parse. If the input is null or can't be read, the
 * exception is reported through IApplicationReportService and the method returns
 * default(DateTimeOffset), year 1 at zero offset, instead of throwing.
 */
using System;
using FestApp.ProgrammeModule.Models;
using Xamarin.Forms;

namespace FestApp
{
    public class PlaintextTimestampParser : ITimestampParser
    {
        public DateTimeOffset ParseTimestamp(string timestamp)
        {
            try
            {
                return DateTimeOffset.Parse(timestamp);
            }
            catch (Exception e)
            {
                DependencyService.Get<IApplicationReportService>().ReportException(e);
                return new DateTimeOffset();
            }
        }
    }
}
