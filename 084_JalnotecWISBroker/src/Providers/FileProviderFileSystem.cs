/*
 * Provides file access over the local or network file system. Incoming paths may mix slash styles
 * and are normalized by TransformFolderPath before each System.IO call. GetFiles splits each
 * pattern into a folder part, which is added to the base path, and a file-name wildcard, which is
 * enumerated and then checked again with a regular expression.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Jalnotec.WIS.Broker.Interfaces;

#endregion

namespace Jalnotec.WIS.Broker.Providers
{
    /// <inheritdoc />
    public class FileProviderFileSystem : IFileProvider
    {
        /// <inheritdoc />
        public IEnumerable<string> GetFiles(string path, IEnumerable<string> filePatterns)
        {
            var files = new List<string>();

            foreach (var filePattern in filePatterns)
            {
                try
                {
                    // Patterns for which IsBlank is true add no files.
                    if (filePattern.IsBlank())
                    {
                        continue;
                    }

                    var fileToMatch = this.GetFilePattern(filePattern);

                    var regex = this.GetPatternRegex(fileToMatch);

                    var enumerateFiles = Directory.EnumerateFiles(this.GetPath(path, filePattern), fileToMatch);

                    // The anchored, case-insensitive regex keeps only names that match the whole
                    // wildcard. It drops extra names the OS wildcard can return, such as 'a.csvx'
                    // for '*.csv'.
                    files.AddRange(enumerateFiles.Where(o => regex.IsMatch(Path.GetFileName(o) ?? string.Empty)));
                }
                catch (DirectoryNotFoundException)
                {
                    // handled by gettting file count == 0
                }
            }

            // Duplicates from overlapping patterns are removed, ignoring case; a missing folder
            // for a pattern is caught above and adds no files.
            return files.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <inheritdoc />
        public Stream GetFile(string fileName)
        {
            return File.OpenRead(TransformFolderPath(fileName));
        }

        /// <inheritdoc />
        public void MoveFile(string source, string destination)
        {
            File.Move(TransformFolderPath(source), TransformFolderPath(destination));
        }

        /// <inheritdoc />
        public void DeleteFile(string fileName)
        {
            File.Delete(TransformFolderPath(fileName));
        }

        /// <inheritdoc />
        public bool FolderExists(string path)
        {
            return Directory.Exists(TransformFolderPath(path));
        }

        /// <inheritdoc />
        public bool FileExists(string fileName)
        {
            return File.Exists(TransformFolderPath(fileName));
        }

        /// <inheritdoc />
        public void CreateFolder(string path)
        {
            Directory.CreateDirectory(TransformFolderPath(path));
        }

        /// <inheritdoc />
        public string GetRelativePath(string path, string fileName)
        {
            // The base folder's full path is trimmed of trailing separators, so the result keeps a
            // leading separator; e.g. 'C:\drop\' and 'C:\drop\in\a.csv' give '\in\a.csv'. The file
            // is expected to sit under the folder.
            var folder = new DirectoryInfo(TransformFolderPath(path));
            var file = new FileInfo(TransformFolderPath(fileName));

            var currentDirectory = folder.FullName.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

            return file.FullName.Substring(currentDirectory.Length);
        }

        /// <inheritdoc />
        public string CombinePaths(params string[] paths)
        {
            // Joining with the platform separator and then normalizing collapses a doubled
            // separator when a part already ends in one.
            return TransformFolderPath(string.Join(Path.DirectorySeparatorChar.ToString(), paths));
        }

        private Regex GetPatternRegex(string filePattern)
        {
            return new Regex($"^{Regex.Escape(filePattern).Replace("\\*", ".*").Replace("\\?", ".")}$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }

        private string GetFilePattern(string filePattern)
        {
            return filePattern.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries).Last();
        }

        private string GetPath(string path, string filePattern)
        {
            var whiteSpacedPattern = filePattern.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);

            return whiteSpacedPattern.Take(whiteSpacedPattern.Length - 1)
                .Aggregate(path, (current, pathPart) => Path.Combine(current + "\\", pathPart));
        }

        internal static string TransformFolderPath(string folderPath)
        {
            // Null, empty or whitespace-only input becomes an empty string rather than an
            // exception.
            if (string.IsNullOrWhiteSpace(folderPath))
            {
                return string.Empty;
            }

            // The UNC prefix is detected before doubled separators collapse, and one backslash is
            // added back afterwards; e.g. on Windows '//server/share//in' becomes
            // '\\server\share\in'.
            var isUnc = folderPath.StartsWith(@"\\") || folderPath.StartsWith("//");
            var processedPath = folderPath
                .Replace(@"\\", @"\")
                .Replace(@"//", @"/")
                .Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            return (isUnc ? "\\" : string.Empty) + processedPath;
        }
    }
}
