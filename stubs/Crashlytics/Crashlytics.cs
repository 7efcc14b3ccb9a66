// Stand-in for Crashlytics (not served here): its log goes to standard error instead of the
// crash reporting service.
using System;

namespace Crashlytics
{
    public static class Crashlytics
    {
        public static void Log(string message)
        {
            Console.Error.WriteLine($"Crashlytics: {message}");
        }

        public static void LogException(Java.Lang.Throwable throwable)
        {
            Console.Error.WriteLine($"Crashlytics: non-fatal {throwable.InnerException ?? throwable}");
        }
    }
}
