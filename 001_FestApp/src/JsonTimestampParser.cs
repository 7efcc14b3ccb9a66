/*
 * Reads the "ts" property of a JSON object string as a DateTimeOffset, reporting any failure
 * through the registered report service.
 */
using System;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace FestApp
{
	public class JsonTimestampParser : ITimestampParser
	{
		public DateTimeOffset ParseTimestamp(string jsonTimestamp)
		{
			try
			{
				var obj = JObject.Parse(jsonTimestamp);
				return DateTimeOffset.Parse (obj ["ts"].ToString());
			}
			catch (Exception e)
			{
                DependencyService.Get<IApplicationReportService>().ReportException(e);
				// A failure yields the default DateTimeOffset instead of throwing, so callers get
				// that value for bad input.
				return new DateTimeOffset ();
			}
		}
	}
}
