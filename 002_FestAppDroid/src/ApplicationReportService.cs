/*
 * Sends log lines and exceptions to Crashlytics. A failed log call is reported as an exception,
 * and any failure while reporting is dropped, so neither method passes an error to its caller.
 */
using Java.Lang;
using System;

namespace FestApp.Droid
{
    class ApplicationReportService : IApplicationReportService
    {
        public void LogEvent(string message)
        {
            try
            {
                Crashlytics.Crashlytics.Log(message);
            }
            catch (System.Exception e)
            {
                this.ReportException(e);
            }
        }

        public void ReportException(System.Exception e)
        {
            try
            {
                Crashlytics.Crashlytics.LogException(Throwable.FromException(e));
            }
            catch { }
        }
    }
}
