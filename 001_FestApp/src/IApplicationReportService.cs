/*
 * Contract for reporting caught exceptions and logging free-text event messages.
 */
using System;

namespace FestApp
{
    public interface IApplicationReportService
    {
        void ReportException(Exception e);
        void LogEvent(string message);
    }
}
