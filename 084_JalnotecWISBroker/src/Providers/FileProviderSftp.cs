/*
 * Provides file access over SFTP using SSH.NET, with one client that is connected in the
 * constructor and reused by every call. Paths are converted to forward slashes before each call.
 * GetFiles changes the client's working directory, and GetRelativePath measures against that
 * directory, so GetFiles must run first for the same folder.
 */
namespace Jalnotec.WIS.Broker.Providers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Jalnotec.WIS.Broker.Interfaces;
    using Renci.SshNet;

    /// <inheritdoc />
    public class FileProviderSftp : IFileProvider
    {
        private const string FolderDelimiter = "/";

        private readonly SftpClient sftpClient;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileProviderSftp"/> class.
        /// </summary>
        /// <param name="url">The connection URL.</param>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        public FileProviderSftp(string url, string userName, string password)
        {
            // Because the connection is made here, a failed connection surfaces as an exception
            // from the constructor.
            this.sftpClient = GetSftpClient(url, userName, password);
        }

        /// <inheritdoc />
        public string CombinePaths(params string[] paths)
        {
            return TransformFolderPath(string.Join(FolderDelimiter, paths));
        }

        /// <inheritdoc />
        public void CreateFolder(string path)
        {
            this.sftpClient.CreateDirectory(TransformFolderPath(path));
        }

        /// <inheritdoc />
        public void DeleteFile(string fileName)
        {
            this.sftpClient.DeleteFile(TransformFolderPath(fileName));
        }

        /// <inheritdoc />
        public bool FolderExists(string path)
        {
            return this.sftpClient.Exists(TransformFolderPath(path));
        }

        /// <inheritdoc />
        public bool FileExists(string fileName)
        {
            return this.sftpClient.Exists(TransformFolderPath(fileName));
        }

        /// <inheritdoc />
        public Stream GetFile(string fileName)
        {
            // The whole file is downloaded into memory, and the position is reset so the caller
            // reads from the start.
            var result = new MemoryStream();
            this.sftpClient.DownloadFile(TransformFolderPath(fileName), result);
            result.Position = 0;
            return result;
        }

        /// <inheritdoc />
        public IEnumerable<string> GetFiles(string path, IEnumerable<string> filePatterns)
        {
            // The working directory is shared state: it stays set on the client, and
            // GetRelativePath later subtracts it.
            this.sftpClient.ChangeDirectory(TransformFolderPath(path));
            var files = this.sftpClient.ListDirectory(this.sftpClient.WorkingDirectory);

            var regexes = filePatterns.Select(o => TransformFilePattern(o)).ToList();

            // Only regular files are returned, so subfolders and links are skipped. Patterns are
            // matched against the bare file name while full remote paths are returned, and the
            // filtering runs only when the result is enumerated.
            return files.Where(o => o.IsRegularFile && regexes.Any(p => p.IsMatch(o.Name))).Select(o => o.FullName);
        }

        /// <inheritdoc />
        public string GetRelativePath(string path, string fileName)
        {
            // Example: after GetFiles for '/in', the file '/in/a.csv' yields '/a.csv'; the path
            // argument is not used.
            return fileName.Substring(this.sftpClient.WorkingDirectory.Length);
        }

        /// <inheritdoc />
        public void MoveFile(string source, string destination)
        {
            // A move is a server-side rename of the remote path.
            this.sftpClient.RenameFile(TransformFolderPath(source), TransformFolderPath(destination));
        }

        private static SftpClient GetSftpClient(string url, string userName, string password)
        {
            var connectionInfo = ParseHostAndPort(url);

            // Uses the parsed port when there is one, otherwise the library's default port.
            var sftpClient = new SftpClient(connectionInfo.Item2.HasValue ? new PasswordConnectionInfo(connectionInfo.Item1, connectionInfo.Item2.Value, userName, password) : new PasswordConnectionInfo(connectionInfo.Item1, userName, password));
            ConnectToSftpServer(sftpClient);

            return sftpClient;
        }

        private static void ConnectToSftpServer(SftpClient sftpClient)
        {
            sftpClient.Connect();
            // A Connect call that returns without a connection is turned into an exception.
            if (!sftpClient.IsConnected)
            {
                throw new Exception("Failed to connect to sftp server.");
            }
        }

        private static Tuple<string, int?> ParseHostAndPort(string url)
        {
            var urlParts = url.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

            var host = urlParts[0];

            // Examples: 'host:2222' gives ('host', 2222), while 'host' alone or 'host:abc' gives a
            // null port.
            if (urlParts.Length > 1 && int.TryParse(urlParts[1], out var port))
            {
                return new Tuple<string, int?>(host, port);
            }

            return new Tuple<string, int?>(host, null);
        }

        private static string WildcardToRegex(string pattern)
        {
            const string add = ".*";
            const string replace = "\\";
            // The regex is anchored only at the end and is case-sensitive, so '*.csv' matches
            // 'a.csv' but not 'A.CSV'.
            var regex = "$".Insert(0, Regex.Escape(pattern).Replace(replace + "*", ".*").Replace(replace + "?", "."));
            return add + regex;
        }

        private static string TransformFolderPath(string folderPath)
        {
            // Backslashes become '/', then a doubled slash collapses; e.g. 'in\\a.csv' with two
            // backslashes becomes 'in/a.csv'.
            return folderPath.Replace("\\", FolderDelimiter).Replace("//", FolderDelimiter);
        }

        private static Regex TransformFilePattern(string filePattern)
        {
            return new Regex(WildcardToRegex(TransformFolderPath(filePattern)));
        }
    }
}
