namespace Jalnotec.WIS.Broker.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// The file finder.
    /// </summary>
    public class FileFinder
    {
        /// <summary>
        /// Gets the files.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="filePatterns">The file patterns.</param>
        /// <returns>The list of file names.</returns>
        public IList<string> GetFiles(string path, IList<string> filePatterns)
        {
            var files = new List<string>();

            foreach (var filePattern in filePatterns)
            {
                try
                {
                    // Each pattern must contain something other than separators. Otherwise Last()
                    // throws, and that exception is not caught here.
                    var fileToMatch = this.GetFilePattern(filePattern);
                    var regex = this.GetPatternRegex(fileToMatch);

                    // A pattern such as "sub\*.csv" searches path\sub with the mask "*.csv".
                    var enumerateFiles = Directory.EnumerateFiles(this.GetPath(path, filePattern), fileToMatch);

                    // The regex check filters out extra names the mask returns, such as 8.3 short
                    // names, or ".xlsx" files for "*.xls".
                    files.AddRange(enumerateFiles.Where(o => regex.IsMatch(Path.GetFileName(o) ?? string.Empty)));
                }
                catch (DirectoryNotFoundException)
                {
                    // handled by gettting file count == 0
                }
            }

            // Overlapping patterns can list a file twice. Duplicates are removed without regard to
            // case.
            return files.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// Gets a regular expression that matches a given pattern.
        /// </summary>
        /// <param name="filePattern">wildcard pattern, such as .*</param>
        /// <returns>A regular expressions object.</returns>
        protected Regex GetPatternRegex(string filePattern)
        {
            // The regex is anchored at both ends and ignores case, so "*.xls" does not match
            // "a.xlsx".
            return new Regex("^" + Regex.Escape(filePattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// Gets the file pattern.
        /// </summary>
        /// <param name="filePattern">The file pattern.</param>
        /// <returns>The file pattern.</returns>
        protected string GetFilePattern(string filePattern)
        {
            return filePattern.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries).Last();
        }

        /// <summary>
        /// Gets the path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="filePattern">The file pattern.</param>
        /// <returns>The path.</returns>
        protected string GetPath(string path, string filePattern)
        {
            var whiteSpacedPattern = filePattern.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);

            // Every part but the last is added to path; "a\b\*.txt" under "C:\in" gives
            // "C:\in\a\b".
            return whiteSpacedPattern.Take(whiteSpacedPattern.Length - 1).Aggregate(path, (current, pathPart) => Path.Combine(current + "\\", pathPart));
        }
    }
}
