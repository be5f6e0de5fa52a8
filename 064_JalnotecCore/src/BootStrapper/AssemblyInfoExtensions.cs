using System;
using System.IO;
using System.Reflection;

namespace Jalnotec.Core.BootStrapper
{
    /// <summary>
    /// Assembly information extensions.
    /// </summary>
    internal static class AssemblyInfoExtensions
    {
        /// <summary>
        /// Returns the compile date of the specified assembly.
        /// </summary>
        /// <param name="assembly">The assembly for which to get the compile date.</param>
        /// <returns>Returns the compile date of the specified assembly.</returns>
        internal static DateTime CompileDate(this Assembly assembly)
        {
            // Only the first 2048 bytes are read, so both offsets below must point inside that
            // buffer or BitConverter throws.
            byte[] bytes = new byte[2048];

            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(assembly.Location, FileMode.Open, FileAccess.Read);
                fileStream.Read(bytes, 0, 2048);
            }
            finally
            {
                fileStream?.Close();
            }

            var dateTime = new DateTime(1970, 1, 1, 0, 0, 0);
            // Reads an Int32 at offset 60, adds 8, and reads a seconds count at that position
            // counted from the Unix epoch.
            dateTime = dateTime.AddSeconds(BitConverter.ToInt32(bytes, BitConverter.ToInt32(bytes, 60) + 8));
            // Shifts by the local time zone's whole-hour offset.
            var date = dateTime.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(dateTime).Hours);

            return date;
        }
    }
}
