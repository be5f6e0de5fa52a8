/*
 * Creates a directory only when it is missing and leaves an existing one untouched.
 */
namespace Jalnotec.Common.Extensions
{
    using System.IO;

    public static class DirectoryInfoExtensions
    {
        public static void CreateIfDoesNotExist(this DirectoryInfo directory)
        {
            if (!directory.Exists)
            {
                directory.Create();
            }
        }
    }
}
