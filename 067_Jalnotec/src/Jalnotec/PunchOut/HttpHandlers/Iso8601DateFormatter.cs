using System;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.PunchOut.HttpHandlers
{
	public class Iso8601DateFormatter : IDateFormatter, IDependency
	{
        /// <summary>
        /// Formats a DateTime object to an ISO-8601 compatible string.
        /// </summary>
        /// <param name="dateTime">The date time to format.</param>
        /// <returns></returns>
        public virtual string FormatDate(DateTime dateTime)
        {
            // The "%" makes K a single custom specifier; it adds "Z" for UTC, an offset such as
            // "+02:00" for local, and nothing for unspecified kind.
            return dateTime.ToString("yyyy-MM-ddTHH:mm:ss") + dateTime.ToString("%K");
        }
    }
}
