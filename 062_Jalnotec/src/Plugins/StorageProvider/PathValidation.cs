/*
 * Checks that a mapped path resolves inside a base folder, returning it unchanged or throwing
 * ArgumentException otherwise.
 */
using System;
using System.IO;

namespace Jalnotec.Plugins.StorageProvider
{
    /// <summary>
    /// This class validates a file path.
    /// </summary>
    public static class PathValidation
    {
        public static string ValidatePath(string basePath, string mappedPath)
        {
            bool valid;
            try
            {
                // Trailing separators are trimmed so the base compares the same with or without
                // one.
                string fullBase = Path.GetFullPath(basePath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                string fullMapped = Path.GetFullPath(mappedPath);
                // Adding a separator to the prefix keeps a sibling such as C:\data2 from passing
                // for base C:\data; case is ignored.
                valid = fullMapped.Equals(fullBase, StringComparison.OrdinalIgnoreCase)
                    || fullMapped.StartsWith(fullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // Any failure while resolving either path counts as invalid.
                valid = false;
            }

            if (!valid)
            {
                throw new ArgumentException("Invalid path");
            }

            return mappedPath;
        }
    }
}
