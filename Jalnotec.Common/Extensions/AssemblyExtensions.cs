namespace Jalnotec.Common.Extensions
{
    using System;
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
    }
}
