namespace Jalnotec.Common.Extensions
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    public static class AssemblyExtensions
    {
        /// <summary>
        /// The assembly's types; when some fail to load, the ones that did load.
        /// </summary>
        public static Type[] GetTypesWithLoaderExceptions(this Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException exception)
            {
                return exception.Types.Where(o => o != null).ToArray();
            }
        }

        /// <summary>
        /// When the assembly's file was last written, or defaultValue when it has no file on disk.
        /// </summary>
        public static DateTime GetLastWriteTimeUtc(this Assembly assembly, DateTime defaultValue)
        {
            var location = assembly.IsDynamic ? null : assembly.Location;
            return location.IsBlank() || !File.Exists(location) ? defaultValue : File.GetLastWriteTimeUtc(location);
        }
    }
}
