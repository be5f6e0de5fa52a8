/*
 * Stores files as blobs in one Azure Blob container, using relative slash-separated paths as blob
 * names. Folders are emulated: a folder exists when any blob name starts with its prefix, and an
 * empty folder is kept alive by a zero-length placeholder blob named FolderEntry, which file
 * listings hide. Every public path is first normalized, and folder paths get a trailing slash so
 * that prefix queries match only children. Writes go through CreateFile, which adds placeholders
 * for each parent folder, sets a content type and commits an empty blob that SaveStream or
 * CompressAndSaveStream then fills. Renames and copies are server-side blob copies that wait for
 * completion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.Web;
using System.Web.Hosting;
using System.Web.Configuration;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.StorageProvider;

using System.IO.Compression;
using System.Xml.Linq;
using Azure.Storage.Blobs;

namespace Jalnotec.StorageProviders.Azure
{

    [DependencySystemSetting("StorageProvider", "Name", "Azure")]
    public sealed class StorageProviderAzure : IStorageProvider, ISingletonLifetime
    {
        public const string DependencyName = "Azure";

        private readonly string publicHostName;
        private readonly string absoluteRoot;
        private readonly BlobServiceClient blobClient;
        private readonly BlobContainerClient container;

        /// <summary>
        /// Name of the placeholder blob written inside a folder so the folder still shows up as a
        /// prefix when it has no other content; ListFiles filters it out.
        /// </summary>
        private const string FolderEntry = "$$$FOLDER_PLACEHOLDER$$$.$$$";

        public StorageProviderAzure(AzureStorageProviderSettings azureStorageProviderSettings)
        {
            this.publicHostName = azureStorageProviderSettings.PublicHostName;
            string connectionString = $"DefaultEndpointsProtocol={azureStorageProviderSettings.DefaultEndPointsProtocol};AccountName={azureStorageProviderSettings.AccountName};AccountKey={azureStorageProviderSettings.AccountKey}";
            // Azure container names must be lowercase, so the configured name is lowered before it
            // is used both for the client and for absoluteRoot.
            var containerName = azureStorageProviderSettings.ContainerName.ToLower();

            this.blobClient = new BlobServiceClient(connectionString);
            this.container = blobClient.GetBlobContainerClient(containerName);
            // For a service URI ending in a slash and container c, Combine yields serviceUri/c
            // with no trailing slash; GetPublicUrl and GetStoragePath both build on this exact
            // form.
            this.absoluteRoot = Combine(this.blobClient.Uri.AbsoluteUri, containerName).TrimEnd('/');
        }

        public bool FileExists(string path)
        {
            path = NormalizeFilePath(path);

            return container.GetBlobClient(path).Exists();
        }

        public string GetPublicUrl(string path)
        {
            path = NormalizeFilePath(path);

            // An empty path means the container itself, so the root URL is built with a trailing
            // slash; otherwise the blob client's URI is used.
            var uriBuilder = path.IsBlank() ? new UriBuilder(this.absoluteRoot + "/") : new UriBuilder(container.GetBlobClient(path).Uri);

            // Only the host is replaced; the scheme, port and blob path of the container URL are
            // kept.
            if(!this.publicHostName.IsBlank()) 
            {
                uriBuilder.Host = this.publicHostName;
            }

            return uriBuilder.ToString();
        }

        public string GetStoragePath(string url)
        {
            // Reverses GetPublicUrl only for URLs that still carry the storage host. A URL
            // rewritten with publicHostName does not match and gives null. For a root R, the URL
            // R/a%20b.txt gives "a b.txt".
            if (url.StartsWith(this.absoluteRoot))
            {
                return HttpUtility.UrlDecode(url.Substring(Combine(this.absoluteRoot, "/").Length));
            }
            return null;
        }

        public IStorageFile GetFile(string path)
        {
            path = NormalizeFilePath(path);

            var blobClient = container.GetBlobClient(path);
            if (!blobClient.Exists())
            {
                throw new ArgumentException("File " + path + " does not exist", nameof(path));
            }
            return new BlobStorageFile(blobClient);
        }

        #region Folders

        public IEnumerable<IStorageFile> ListFiles(string path)
        {
            path = NormalizeFolderPath(path);

            // With a "/" delimiter only direct children come back, subfolders as prefix items;
            // those and the folder placeholder are dropped, so only real files one level down
            // remain.
            return container.GetBlobsByHierarchy(delimiter: "/", prefix: path).Where(o => o.IsBlob && !o.Blob.Name.EndsWith(FolderEntry)).Select(blobItem => new BlobStorageFile(container.GetBlobClient(blobItem.Blob.Name))).ToArray();
        }

        public bool FolderExists(string path)
        {
            // The empty path is the container root, which is treated as present without querying.
            if (path.Length == 0) return true;

            path = NormalizeFolderPath(path);

            // Any child counts, including the placeholder, so an empty folder made by CreateFolder
            // is reported as existing.
            return container.GetBlobsByHierarchy(delimiter: "/", prefix: path).Any();
        }

        public IEnumerable<IStorageFolder> ListFolders(string path)
        {
            path = NormalizeFolderPath(path);

            var result = container.GetBlobsByHierarchy(delimiter: "/", prefix: path).Where(o => o.IsPrefix == true).Select(o => new BlobStorageFolder(o.Prefix, this.container)).ToList();

            // When no subfolder prefixes are found, a placeholder for path is written and an empty
            // list returned. This also happens when the folder holds files but no subfolders.
            if (result.Count == 0)
            {
                try
                {
                    CreateFolder(path);
                }
                catch (Exception e)
                {
                    throw new ArgumentException($"The folder could not be created at path: {path}. {e}", e);
                }

                return new List<BlobStorageFolder>();
            }

            return result;
        }

        public bool TryCreateFolder(string path)
        {
            try
            {
                path = NormalizeFolderPath(path);
                // Anything already under the prefix means the folder exists, so false is returned;
                // any exception during the check or the creation also gives false.
                if (container.GetBlobsByHierarchy(delimiter: "/", prefix: path).Any())
                {
                    return false;
                }

                CreateFolder(path);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public void CreateFolder(string path)
        {
            path = NormalizeFolderPath(path);

            // For "a/b" this is the blob "a/b/" plus FolderEntry; for the root the placeholder
            // sits at the container's top level.
            var file = container.GetBlobClient(Combine(path, StorageProviderAzure.FolderEntry));
            if (!file.Exists())
            {
                // Opening a write stream and disposing it at once commits an empty blob.
                file.OpenWrite(overwrite: true).Dispose();
            }
        }

        public void DeleteFolder(string path)
        {
            path = NormalizeFolderPath(path);

            // The delimited listing yields direct blobs, the placeholder among them, and subfolder
            // prefixes; recursion on each prefix clears the deeper levels.
            foreach (var blob in container.GetBlobsByHierarchy(delimiter: "/", prefix: path))
            {
                if (blob.IsBlob)
                {
                    container.DeleteBlob(blob.Blob.Name);
                }

                if (blob.IsPrefix)
                {
                    DeleteFolder(blob.Prefix);
                }
            }
        }

        public void RenameFolder(string oldPath, string newPath)
        {
            oldPath = NormalizeFolderPath(oldPath);
            newPath = NormalizeFolderPath(newPath);

            if(newPath == oldPath)
            {
                return;
            }

            // Without a delimiter the listing is flat and covers every depth, so only blob items
            // appear. Each one is moved by swapping the prefix: with old "a/" and new "b/",
            // "a/x/y.txt" becomes "b/x/y.txt". Placeholders move too, and a clash in RenameFile
            // throws midway.
            foreach (var blob in container.GetBlobsByHierarchy(prefix: oldPath))
            {
                if (blob.IsBlob)
                {
                    RenameFile(blob.Blob.Name, newPath + blob.Blob.Name.Substring(oldPath.Length));
                }
            }
        }

        #endregion Folders

        #region Files

        public void DeleteFile(string path)
        {
            path = NormalizeFilePath(path);

            this.container.DeleteBlobIfExists(path);
        }

        public void RenameFile(string oldPath, string newPath)
        {
            oldPath = NormalizeFilePath(oldPath);
            newPath = NormalizeFilePath(newPath);

            BlobClient oldBlobClient = container.GetBlobClient(oldPath);

            if (!oldBlobClient.Exists().Value)
            {
                throw new ArgumentException("File " + oldPath + " does not exist", nameof(oldPath));
            }

            BlobClient newBlobClient = container.GetBlobClient(newPath);

            if (newBlobClient.Exists())
            {
                throw new ArgumentException("File " + newPath + " already exists", nameof(newPath));
            }

            // The copy must finish before the source is deleted, otherwise the delete could cut
            // off an unfinished server-side copy.
            newBlobClient.StartCopyFromUri(oldBlobClient.Uri).WaitForCompletion();
            oldBlobClient.Delete();
        }

        public void CopyFile(string oldPath, string newPath, bool overwrite)
        {
            // Error messages below quote the paths as passed in, not the normalized ones.
            var oldBlobClient = container.GetBlobClient(NormalizeFilePath(oldPath));
            var newBlobClient = container.GetBlobClient(NormalizeFilePath(newPath));

            if (!oldBlobClient.Exists())
            {
                throw new ArgumentException("File " + oldPath + " does not exist", nameof(oldPath));
            }

            if (newBlobClient.Exists() && !overwrite)
            {
                throw new ArgumentException("File " + newPath + " already exists", nameof(newPath));
            }

            // With overwrite set, an existing destination is replaced by the copy.
            newBlobClient.StartCopyFromUri(oldBlobClient.Uri).WaitForCompletion();
        }

        #endregion Files


        #region File Operations

        /// <summary>
        /// Any exception, including one after part of the data was written, is turned into false.
        /// </summary>
        public bool TrySaveStream(string path, Stream inputStream, bool overwrite = false)
        {
            try
            {
                SaveStream(path, inputStream, overwrite);
            }
            catch
            {
                return false;
            }

            return true;
        }

        public void SaveStream(string path, Stream inputStream, bool overwrite = false)
        {
            // CreateFile refuses an existing blob, so with overwrite the old file is deleted
            // first; without overwrite an existing file makes CreateFile throw.
            if (overwrite && FileExists(path))
            {
                DeleteFile(path);
            }

            using (var outputStream = CreateFile(path).OpenWrite())
            {
                var buffer = new byte[8192];

                // The input is copied from its start whatever its current position, so it must be
                // seekable.
                inputStream.Seek(0, System.IO.SeekOrigin.Begin);

                while (true)
                {
                    // Copies in 8 KB chunks until Read reports no more data.
                    var size = inputStream.Read(buffer, 0, buffer.Length);
                    if (size <= 0) break;
                    outputStream.Write(buffer, 0, size);
                }
            }
        }

        /// <summary>
        /// Writes a gzip copy next to the source as path + ".gz". GetFile throws if the source is
        /// missing, and CreateFile throws if the .gz blob already exists.
        /// </summary>
        public void CompressAndSaveStream(string path)
        {
            var file = this.GetFile(path);
            var compressPath = path + ".gz";
            var compressFile = CreateFile(compressPath);

            using (var readStream = file.OpenRead())
            {
                using (var writeStream = compressFile.OpenWrite())
                {
                    // Nesting order matters: disposing the GZipStream first flushes the gzip
                    // trailer into the blob stream before that stream is closed.
                    using (var zipStream = new GZipStream(writeStream, CompressionLevel.Fastest))
                    {
                        readStream.CopyTo(zipStream);
                    }
                }
            }
        }

        #endregion File Operations



        string IStorageProvider.Combine(string path1, string path2)
        {
            return Combine(path1, path2);
        }
        private static string Combine(string path1, string path2)
        {
            // A null argument throws; an empty one returns the other unchanged.
            if (path1 == null || path2 == null) throw new ArgumentNullException(nameof(path1));
            if (string.IsNullOrEmpty(path2)) return path1;
            if (string.IsNullOrEmpty(path1)) return path2;

            // An absolute URL as the second part replaces the first; otherwise exactly one slash
            // joins them, so ("a/", "/b") gives "a/b".
            if (path2.StartsWith("http://") || path2.StartsWith("https://")) return path2;

            return path1.TrimEnd('/') + "/" + path2.TrimStart('/');
        }

        private BlobStorageFile CreateFile(string path)
        {
            path = NormalizeFilePath(path);

            var newBlobClient = container.GetBlobClient(path);
            if (newBlobClient.Exists())
            {
                throw new ArgumentException("File " + path + " already exists", nameof(path));
            }

            // We need to ensure parent folders exist
            string parentPath = path;

            int lastSlash;
            // Walks up the path: "a/b/c.txt" writes placeholders for "a/b" and then "a", and the
            // loop stops once no slash is left.
            while ((lastSlash = parentPath.LastIndexOf('/')) > 0)
            {
                parentPath = parentPath.Substring(0, lastSlash);
                var folderBlobClient = container.GetBlobClient(Combine(parentPath, StorageProviderAzure.FolderEntry));
                if (!folderBlobClient.Exists())
                {
                    folderBlobClient.OpenWrite(true).Dispose();
                }
            }

            // The content type is stored as a blob HTTP header, so the file is served with it when
            // fetched by URL.
            var mimeType = GetMimeType(path);
            var blobOpenWriteOptions = new global::Azure.Storage.Blobs.Models.BlobOpenWriteOptions();
            
            if(!string.IsNullOrWhiteSpace(mimeType))
            {
                blobOpenWriteOptions.HttpHeaders = new global::Azure.Storage.Blobs.Models.BlobHttpHeaders { ContentType = mimeType };
            }

            // Committing an empty blob here both creates the file and fixes its headers before any
            // content is written.
            newBlobClient.OpenWrite(overwrite: true, blobOpenWriteOptions).Dispose();

            return new BlobStorageFile(newBlobClient);
        }

        private static string NormalizeFilePath(string path)
        {
            // Null maps to the empty path, meaning the container root.
            if (path == null) return string.Empty;

            var result = path.Replace("\\", "/");
            // Backslashes are converted first, so "\x" is rejected as an absolute path just like
            // "/x"; URLs are rejected too.
            if (result.StartsWith("/") || result.StartsWith("http://") || result.StartsWith("https://")) throw new ArgumentException("Path must be relative");

            return result;
        }

        private static string NormalizeFolderPath(string path)
        {
            var result = NormalizeFilePath(path);
            // "a/b" becomes "a/b/" so a prefix query cannot also match "a/bc"; the empty root
            // stays empty.
            if (result.Length == 0 || result.EndsWith("/")) return result;
            return result + "/";
        }

        private static string GetMimeType(string path)
        {
            var extension = Path.GetExtension(path);
            // Path.GetExtension includes the dot, such as ".png"; without an extension the generic
            // type is returned.
            if (string.IsNullOrWhiteSpace(extension)) return "application/unknown";

            try
            {

                //try to query the IIS Server setting because if a setting is set there it overrides the registry
                try
                {
                    // The site's own config is checked before the server-wide
                    // applicationHost.config, and the first matching mimeMap wins. The extension
                    // comparison is exact and case-sensitive.
                    string home = Environment.ExpandEnvironmentVariables(@"%windir%\system32\inetsrv\config\applicationHost.config");
                    string configPath = WebConfigurationManager.OpenWebConfiguration("~").FilePath;
                    string[] configFiles = { configPath, home };

                    foreach (var file in configFiles)
                    {
                        if (System.IO.File.Exists(file))
                        {
                            var mimeTypeElement = System.Xml.Linq.XDocument.Load(file).Descendants("staticContent").Elements("mimeMap").FirstOrDefault(o => (string)o.Attribute("fileExtension") == extension);
                            if (mimeTypeElement != null)
                            {
                                var mimeTypeAttribute = mimeTypeElement.Attribute("mimeType");
                                if (mimeTypeAttribute != null) return mimeTypeAttribute.Value;
                            }
                        }
                    }

                }
                catch
                {
                    //ignore any issues reading IIS Settings
                }

                //falls back to get Content-Type from registry
                var registryObject = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extension.ToLower())?.GetValue("Content Type");
                // The registry key is looked up with the lowercased extension, and its Content
                // Type value is used when present.
                if (registryObject != null) return registryObject.ToString();
            }
            catch
            {
                // Any failure, including registry access, falls back to the generic type.
                return "application/unknown";
            }

            return "application/unknown";
        }
    }
}
