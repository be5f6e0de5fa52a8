/*
 * Provides file access over an Azure Blob Storage container, treating blob names as
 * slash-separated paths. Paths are converted to forward slashes before each blob lookup. Listing
 * filters blobs by a path prefix and by wildcard patterns, and a move is a server-side copy
 * followed by a delete.
 */
namespace Jalnotec.WIS.Broker.Providers
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Azure.Storage.Blobs;
    using Jalnotec.WIS.Broker.Interfaces;

    /// <inheritdoc />
    public class FileProviderAzure : IFileProvider
    {
        private const string FolderDelimiter = "/";

        private readonly BlobContainerClient container;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileProviderAzure"/> class.
        /// </summary>
        /// <param name="connectionString">The connection URL.</param>
        /// <param name="containerName">The container name.</param>
        public FileProviderAzure(string connectionString, string containerName)
        {
            this.container = new BlobContainerClient(connectionString, containerName);
        }

        /// <inheritdoc />
        public IEnumerable<string> GetFiles(string path, IEnumerable<string> filePatterns)
        {
            // Patterns are matched against the whole blob name, folder prefix included, not just
            // the last segment.
            var regexes = filePatterns.Select(TransformFilePattern).ToArray();

            // The path is normalized and stripped of leading slashes before it is used as a name
            // prefix; the filtering runs only when the result is enumerated.
            return this.container.GetBlobs(prefix: TransformDirectory(path))
                .Select(o => o.Name)
                .Where(o => regexes.Any(p => p.IsMatch(o)));
        }

        /// <inheritdoc />
        public Stream GetFile(string fileName)
        {
            var blob = this.GetCloudBlockBlob(fileName);
            return blob.OpenRead();
        }

        /// <inheritdoc />
        public void MoveFile(string source, string destination)
        {
            // The copy is awaited to completion before the source is deleted, so the source is not
            // removed while the copy is still pending.
            this.CopyFile(source, destination);
            this.DeleteFile(source);
        }

        /// <inheritdoc />
        public void DeleteFile(string fileName)
        {
            var blob = this.GetCloudBlockBlob(fileName);
            // Deleting a missing blob does nothing.
            if (blob.Exists())
            {
                blob.Delete();
            }
        }

        /// <inheritdoc />
        public void CreateFolder(string path)
        {
        }

        /// <inheritdoc />
        public bool FolderExists(string path)
        {
            // Always reports true without querying the container; CreateFolder likewise does
            // nothing.
            return true;
        }

        /// <inheritdoc />
        public bool FileExists(string fileName)
        {
            var cloudBlockBlob = this.GetCloudBlockBlob(fileName);
            return cloudBlockBlob.Exists();
        }

        /// <inheritdoc />
        public string GetRelativePath(string path, string fileName)
        {
            // Drops the first path.Length characters, so fileName is expected to begin with path
            // exactly as given.
            return fileName.Substring(path.Length);
        }

        /// <inheritdoc />
        public string CombinePaths(params string[] paths)
        {
            // Example: the parts 'in\' and 'a.csv' join to 'in\/a.csv'; the backslash becomes '/'
            // and the doubled slash collapses, giving 'in/a.csv'.
            return TransformFolderPath(string.Join(FolderDelimiter, paths));
        }

        private void CopyFile(string source, string destination)
        {
            var sourceBlockBlob = this.GetCloudBlockBlob(source);
            var destinationBlockBlob = this.GetCloudBlockBlob(destination);
            var copyOperation = destinationBlockBlob.StartCopyFromUri(sourceBlockBlob.Uri);
            copyOperation.WaitForCompletion();
        }

        private BlobClient GetCloudBlockBlob(string fileName)
        {
            return this.container.GetBlobClient(TransformFolderPath(fileName));
        }

        private static string WildcardToRegex(string pattern)
        {
            const string add = ".*";
            const string replace = "\\";
            // Builds '.*', then the escaped pattern with '*' as '.*' and '?' as '.', then '$', so
            // the regex is anchored only at the end. For example, '*.csv' becomes '.*.*\.csv$',
            // which matches 'in/orders.csv'.
            var regex = "$".Insert(0, Regex.Escape(pattern).Replace(replace + "*", ".*").Replace(replace + "?", "."));
            return add + regex;
        }

        private static string TransformFolderPath(string folderPath)
        {
            return folderPath.Replace("\\", FolderDelimiter).Replace("//", FolderDelimiter);
        }

        private static Regex TransformFilePattern(string filePattern)
        {
            return new Regex(WildcardToRegex(TransformFolderPath(filePattern)));
        }

        private static string TransformDirectory(string path)
        {
            return TransformFolderPath(path).TrimStart(FolderDelimiter.ToCharArray());
        }
    }
}
