using System;

using Jalnotec.Core.Interfaces.Dependency;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;

namespace JalnoTec.PunchOut.HttpHandlers
{
	public class Iso8601DateFormatter : IDateFormatter, IDependency
	{
		public virtual string FormatDate(DateTime dateTime)
		{
			// The clock part comes from dateTime; the offset suffix also comes from dateTime,
			// through "%K".
			return dateTime.ToString("yyyy-MM-ddTHH:mm:ss") + dateTime.ToString("%K");
		}
	}
}
