/*
 * Makes sequential comb GUIDs: a random GUID whose last six bytes are replaced by a day count from
 * a fixed base date and the time of day, so GUIDs made later sort later under SQL Server's
 * uniqueidentifier ordering.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Utilities;

namespace Jalnotec.Plugins.Utilities
{
    public class GuidCombGenerator : IGuidGenerator, ISingletonLifetime
    {
        private static readonly long BaseDateTicks = new DateTime(1900, 1, 1).Ticks;

        public Guid GenerateGuid()
        {
            var guidBytes = Guid.NewGuid().ToByteArray();
            var now = DateTime.UtcNow;
            var days = new TimeSpan(now.Ticks - BaseDateTicks);
            var timeOfDay = now.TimeOfDay;

            var daysBytes = BitConverter.GetBytes(days.Days);
            // Time of day in units of about 1/300 second (milliseconds divided by 3.333333); both
            // values are reversed to big-endian so their low bytes come last.
            var msecsBytes = BitConverter.GetBytes((long)(timeOfDay.TotalMilliseconds / 3.333333));
            Array.Reverse(daysBytes);
            Array.Reverse(msecsBytes);

            // Only the low two bytes of the day count are kept, so that part wraps every 65536
            // days; the low four time bytes fill the last four GUID bytes.
            Array.Copy(daysBytes, daysBytes.Length - 2, guidBytes, guidBytes.Length - 6, 2);
            Array.Copy(msecsBytes, msecsBytes.Length - 4, guidBytes, guidBytes.Length - 4, 4);

            return new Guid(guidBytes);
        }
    }
}
