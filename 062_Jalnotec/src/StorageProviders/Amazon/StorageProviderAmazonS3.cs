/*
 * Stores files and folders as objects in one Amazon S3 bucket and treats object keys as paths.
 * Each public entry point first passes its path through TransformPath, which lower-cases it
 * (deletes keep case) and adds the base-folder prefix, so callers can pass relative or
 * already-transformed paths alike. Folders are empty marker objects whose keys end in "/";
 * CreateFolder writes them, and CreateDirectoryHierarchy writes them before each save. Listings
 * use "/" as delimiter and page with Marker. Each operation builds its own client through
 * CreateS3Client, which caches the chosen region in S3Region.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.Runtime;
using System.Net;
using System.IO.Compression;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.StorageProvider;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using JalnotecLogger = Jalnotec.Common.Logging;

namespace Jalnotec.StorageProviders.Amazon
{
    [DependencySystemSetting("StorageProvider", "Name", StorageProviderAmazonS3.DependencyName)]
    public class StorageProviderAmazonS3 : IStorageProvider, ISingletonLifetime, IDependency
    {
        public const string DependencyName = "AmazonS3";
       
        private readonly AmazonS3StorageProviderSettings amazonS3StorageProviderSettings;
        private readonly TroubleshootingSettings troubleshootingSettings;
        /// <summary>
        /// Region for non-local clients. It is blank until the first CreateS3Client call fills it
        /// from settings, or with "us-east-1", and the stored value is reused after that.
        /// </summary>
        internal String S3Region;

        /// <summary>
        /// Prefix that TransformPath adds to every key that doesn't already start with it or with
        /// "_thumbs". PublicPath ends with it as well.
        /// </summary>
        private const string DefaultBaseFolder = "userfiles/";

        public StorageProviderAmazonS3(AmazonS3StorageProviderSettings amazonS3StorageProviderSettings, TroubleshootingSettings troubleshootingSettings)
        {
            this.amazonS3StorageProviderSettings = amazonS3StorageProviderSettings;
            this.troubleshootingSettings = troubleshootingSettings;
        }

        /// <summary>
        /// Path-style address made of service URL, bucket and base folder, so it always ends in
        /// "/".
        /// </summary>
        public virtual string PublicPath => this.ServiceUrl + "/" + this.amazonS3StorageProviderSettings.BucketName + "/" + this.BaseFolder;

        protected virtual string BaseFolder => DefaultBaseFolder;

        protected virtual string FolderDelimiter => "/";

        /// <summary>
        /// No base folder is added because PublicPath already ends with it, so GetStoragePath
        /// output such as "docs/a.pdf" maps back to PublicPath + "docs/a.pdf".
        /// </summary>
        public virtual string GetPublicUrl(string path)
        {
            // Backslashes are normalised and leading slashes trimmed so the result joins cleanly
            // onto PublicPath, which ends in "/". The path is lower-cased, as storage keys are.
            return string.IsNullOrEmpty(path) ? this.PublicPath : this.PublicPath + path.Replace('\\', '/').TrimStart('/').ToLower();
        }

        /// <summary>
        /// Used as a catch filter: it logs the failure and returns false, so the exception is never
        /// caught and reaches the caller with its original stack.
        /// </summary>
        bool LogDebugButDontCatch(string message)
        {
            JalnotecLogger.LogHelper.For(this).Debug(message);
            return false;
        }

        public virtual IStorageFile GetFile(string path)
        {
            var transformedPath = this.TransformPath(path);
            // Keys ending in "/" are folder markers, and these, along with keys ending in "*", are
            // rejected before any request is made.
            if (transformedPath.EndsWith("/") || transformedPath.EndsWith("*"))
                throw new ArgumentException($"File {path} does not exist");

            try
            {
                using var client = this.CreateS3Client();
                // The lookup lists at most one key under the transformed path used as a prefix and
                // takes the first one, instead of requesting the object directly.
                var listObjectRequest = this.CreateListObjectRequest(transformedPath, 1);
                S3File s3File = client.ListObjectsAsync(listObjectRequest).Result
                        .S3Objects
                        .Select(this.CreateStorageFile)
                        .FirstOrDefault();
                if (s3File == null)
                    throw new ArgumentException($"File {path} does not exist");
                return s3File;
            }
            catch when (LogDebugButDontCatch($"S3 GetFile Failed for {path} (transformed to {transformedPath}) at {ServiceUrl}"))
            {
                return null;
            }
        }

        public virtual bool FolderExists(string path)
        {
            path = this.TransformPath(path);
            // A last segment containing a dot is taken as a file name, so "docs/a.pdf" is never
            // reported as a folder.
            if (path.Split(new[] { '/' }).Last().Contains("."))
                return false;
            if (!path.EndsWith("/"))
                path += "/";
            using var client = this.CreateS3Client();
            ListObjectsRequest request = this.CreateListObjectRequest(path, 1);
            // A key equal to the prefix sorts before every longer key that shares it, so a one-key
            // listing is enough to find the marker. A prefix that holds objects but has no marker
            // reports false.
            return client.ListObjectsAsync(request).Result.S3Objects.Any(x => x.Key == request.Prefix);
        }

        public virtual IEnumerable<IStorageFile> ListFiles(string path)
        {
            path = TransformPath(path);
            // A path ending in a file-like segment is left as is, and the listing prefix then
            // matches that file name.
            if (!path.Split(new[] { '/' }).Last().Contains(".") && !path.EndsWith("/"))
                path += "/";
            List<S3File> s3FileList = new List<S3File>();
            using var client = this.CreateS3Client();
            bool isListingComplete = false;
            var request = this.CreateListObjectRequest(path);
            int requestCount = 0;
            do
            {
                var objectsResponse = client.ListObjectsAsync(request).Result;
                var s3Files = objectsResponse.S3Objects
                    .Where(e => e.Key.Last() != '/' && e.Key.Count(c => c == '/') == request.Prefix.Count(c => c == '/'))
                    .Select(this.CreateStorageFile);
                s3FileList.AddRange(s3Files);
                // A truncated response is continued from NextMarker. The loop stops after 1000
                // pages even when more remain.
                if (objectsResponse.IsTruncated)
                {
                    request.Marker = objectsResponse.NextMarker;
                }
                else
                {
                    isListingComplete = true;
                }
                ++requestCount;
            }
            while (!isListingComplete && requestCount < 1000);

            return s3FileList;
        }

        public virtual IEnumerable<IStorageFolder> ListFolders(string path)
        {
            path = TransformPath(path);
            if (path.Split(new[] { '/' }).Last().Contains("."))
                return new List<S3Folder>();
            if (!path.EndsWith("/"))
                path += "/";

            List<S3Folder> s3FolderList = new List<S3Folder>();
            using var client = this.CreateS3Client();
            bool isListingComplete = false;
            var request = this.CreateListObjectRequest(path);
            int requestCount = 0;
            do
            {
                var objectsResponse = client.ListObjectsAsync(request).Result;
                // Each common prefix is a direct subfolder, for example "userfiles/docs/q1/" under
                // "userfiles/docs/".
                foreach (var directory in objectsResponse.CommonPrefixes)
                {
                    if (!directory.Equals($"{path}/"))
                    {
                        // A one-key listing of the subfolder shows whether its marker object
                        // exists and whether it holds anything.
                        var req = this.CreateListObjectRequest(directory, 1);
                        var resp = client.ListObjectsAsync(req).Result;

                        S3Object s3Object = resp.S3Objects.FirstOrDefault(x => x.Key == directory);

                        // A subfolder that has content but no marker gets one written here, so
                        // listing folders can change the bucket. The new S3Object stands in for
                        // that marker.
                        if (s3Object is null
                            && (resp.S3Objects.Any() || resp.CommonPrefixes.Any()))
                        {
                            this.CreateFolder(directory);
                            s3Object = new S3Object
                            {
                                Key = directory,
                            };
                        }

                        if (s3Object is not null)
                        {
                            // Folder size adds up only the files directly inside it, using one
                            // more listing per folder. Nested subfolders are not counted.
                            long numberOfBytes = ListFiles(directory).Sum(m => m.GetSize());
                            s3FolderList.Add(new S3Folder(s3Object, numberOfBytes));
                        }
                    }
                }
                if (objectsResponse.IsTruncated)
                {
                    request.Marker = objectsResponse.NextMarker;
                }
                else
                {
                    isListingComplete = true;
                }
                ++requestCount;
            }
            while (!isListingComplete && requestCount < 1000);

            return s3FolderList;
        }

        public virtual bool TryCreateFolder(string path)
        {
            path = TransformPath(path);
            try
            {
                // Any exception from CreateFolder is swallowed and reported as false.
                this.CreateFolder(path);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes an empty object whose key ends in "/", the marker that FolderExists and
        /// ListFolders look for. An existing marker is overwritten without any check.
        /// </summary>
        public virtual void CreateFolder(string path)
        {
            path = TransformPath(path);
            if (!path.EndsWith("/"))
                path += "/";
            var delimiter = path.EndsWith("/") ? string.Empty : this.FolderDelimiter;
            var transformedPath = this.TransformPath(path);
            this.PutObject(transformedPath + delimiter);
        }

        public virtual void RenameFolder(string oldPath, string newPath)
        {
            var normalizedOldPath = TransformPath(oldPath);
            if (!normalizedOldPath.EndsWith("/"))
                normalizedOldPath += "/";
            var normalizedNewPath = TransformPath(newPath);
            if (!normalizedNewPath.EndsWith("/"))
                normalizedNewPath += "/";
            // "Docs" and "docs/" normalise to the same key, so renaming a folder onto itself does
            // nothing.
            if (normalizedNewPath == normalizedOldPath)
                return;
            using var client = this.CreateS3Client();
            var listObjectRequest = this.CreateListObjectRequest(normalizedOldPath);
            ListObjectsResponse objectsResponse;
            // Subfolders are renamed first, recursively. Every page of the listing is processed.
            do
            {
                objectsResponse = client.ListObjectsAsync(listObjectRequest).Result;
                foreach (var directory in objectsResponse.CommonPrefixes)
                    RenameFolder(directory, directory.Replace(normalizedOldPath, normalizedNewPath));
                foreach (var s3Object in objectsResponse.S3Objects)
                    RenameFile(s3Object.Key, this.TransformPath(normalizedNewPath) + s3Object.Key.Replace(this.TransformPath(normalizedOldPath), string.Empty));
                listObjectRequest.Marker = objectsResponse.NextMarker;
            }
            while (objectsResponse.IsTruncated);
        }

        public virtual void RenameFile(string oldPath, string newPath)
        {
            var normalizedOldPath = TransformPath(oldPath);
            var normalizedNewPath = TransformPath(newPath);

            using var client = this.CreateS3Client();
            // A rename is a copy followed by a delete. If CopyObject throws, the delete is never
            // reached and the source stays in place.
            CopyObject(normalizedOldPath, normalizedNewPath, client);
            DeleteFile(normalizedOldPath);
        }

        public virtual void DeleteFolder(string path)
        {
            path = this.TransformPath(path);
            if (!path.EndsWith("/"))
            {
                path += "/";
            }
            using var client = this.CreateS3Client();
            DeleteFolder(path, client);
        }

        public virtual void DeleteFile(string path)
        {
            // Keys keep their case here, unlike most operations, so a key containing capitals can
            // still be deleted.
            var transformedPath = this.TransformPath(path, false);
            using var client = this.CreateS3Client();
            DeleteFile(transformedPath, client);
        }

        public virtual bool TrySaveStream(string path, Stream inputStream, bool overwrite = false)
        {
            path = this.TransformPath(path);
            try
            {
                // Any exception from SaveStream, including the IOException for an existing file,
                // is swallowed and reported as false.
                this.SaveStream(path, inputStream, overwrite);
            }
            catch
            {
                return false;
            }
            return true;
        }

        public virtual void SaveStream(string path, Stream inputStream, bool overwrite = false)
        {
            var transformedPath = this.TransformPath(path);
            // When overwrite is false an existing object is not replaced.
            if (!overwrite && this.FileExists(transformedPath))
                throw new IOException($"File {path} already exists");
            if (overwrite && this.FileExists(transformedPath))
                this.DeleteFile(transformedPath);
            // Marker objects for each ancestor folder are written before the file, so the new file
            // shows up in folder listings.
            this.CreateDirectoryHierarchy(transformedPath);
            this.PutObject(transformedPath, inputStream: inputStream);
        }

        public virtual void CompressAndSaveStream(string path)
        {
            // GetFile throws when the source is missing. The original object is kept, and a gzip
            // copy is written at path + ".gz" after being buffered fully in memory.
            var file = this.GetFile(path);
            var newPath = path + ".gz";
            using (var memoryStream = new MemoryStream())
            {
                using (var stream = file.OpenRead())
                using (var gzipStream = new GZipStream(memoryStream, CompressionMode.Compress, true))
                {
                    stream.CopyTo(gzipStream);
                    gzipStream.Flush();
                }
                memoryStream.Position = 0L;
                // PutObject replaces any existing ".gz" object without checking.
                PutObject(path: newPath, inputStream: memoryStream);
            }
        }

        public virtual bool FileExists(string path)
        {
            string transformedPath = TransformPath(path);
            if (transformedPath.EndsWith("/") || transformedPath.EndsWith("*"))
                return false;

            // Attempt returns false only for a 404. Any other error leaves the method.
            bool Attempt()
            {
                try
                {
                    using var client = this.CreateS3Client();
                    client.GetObjectMetadataAsync(new GetObjectMetadataRequest
                    {
                        BucketName = this.amazonS3StorageProviderSettings.BucketName,
                        Key = transformedPath,
                    })
                    .GetAwaiter()
                    .GetResult();
                    return true;
                }
                catch (AmazonS3Exception ex) when (ex.StatusCode == HttpStatusCode.NotFound)
                {
                    return false;
                }
            }

            try
            {
                // The second attempt runs only when the first reports not found. Two 404s give
                // false.
                return Attempt() || Attempt();
            }
            catch when (LogDebugButDontCatch($"S3 FileExists Failed for {path} (transformed to {transformedPath}) at {ServiceUrl}"))
            {
                return false;
            }
        }

        public virtual string GetStoragePath(string url)
        {
            // The URL and the public path are transformed the same way before the check, so the
            // comparison ignores case.
            url = this.TransformPath(url);
            // The public path also gets the base-folder prefix, just as the URL does, so the two
            // stay comparable. For example, PublicPath + "Docs/A.pdf" reduces to "docs/a.pdf", and
            // a URL on any other host returns null.
            var transformedPublicPath = this.TransformPath(this.PublicPath);
            if (!url.StartsWith(transformedPublicPath))
                return null;
            string storagePath = url.Substring(transformedPublicPath.Length);
            if (storagePath.StartsWith("/"))
                storagePath = storagePath.Substring(1);
            return storagePath;
        }

        public virtual void CopyFile(string oldPath, string newPath, bool overwrite)
        {
            var normalizedOldPath = TransformPath(oldPath);
            var normalizedNewPath = TransformPath(newPath);
            // Without overwrite, an existing target raises IOException. With overwrite, the copy
            // replaces the target in place.
            if (!overwrite && this.FileExists(normalizedNewPath))
                throw new IOException($"File {newPath} already exists");

            using var client = this.CreateS3Client();
            CopyObject(normalizedOldPath, normalizedNewPath, client);
        }

        public virtual string Combine(string path1, string path2)
        {
            // This only makes sure one "/" separates the parts, so "a" and "b" give "a/b". Neither
            // part is transformed.
            if (!path1.EndsWith("/"))
                path1 += "/";
            return path1 + path2;
        }

        private S3File CreateStorageFile(S3Object amazonS3Object )
        {
            // The bucket name comes from settings when the listed object leaves it blank, so each
            // S3File carries it along with this provider.
            if (amazonS3Object.BucketName.IsBlank())
                amazonS3Object.BucketName = this.amazonS3StorageProviderSettings.BucketName;
            return new S3File(amazonS3Object, this );
        }

        private void DeleteFolder(string path, IAmazonS3 client)
        {
            // Deletion is depth-first: subfolders, then direct files, then the folder's own
            // marker. Markers that ListFolders writes on the way are removed by the same
            // recursion.
            path = this.TransformPath(path);
            if (!path.EndsWith("/"))
                path += "/";
            foreach (var folder in this.ListFolders(path))
                this.DeleteFolder(folder.GetPath(), client);
            foreach (var file in this.ListFiles(path))
                this.DeleteFile(file.GetPath(), client);
            this.DeleteFile(path, client);
        }

        private void DeleteFile(string path, IAmazonS3 client)
        {
            path = this.TransformPath(path, false);
            DeleteObjectRequest deleteObjectRequest = new DeleteObjectRequest() { BucketName = this.amazonS3StorageProviderSettings.BucketName,  Key = path };
            client.DeleteObjectAsync(deleteObjectRequest).GetAwaiter().GetResult();
        }

        /// <summary>
        /// A null stream means an empty body, which is how CreateFolder writes markers. A request
        /// passed in by the caller is sent as is, and the path and stream are then not used.
        /// </summary>
        private void PutObject(
          string path,
          Stream inputStream = null,
          PutObjectRequest putObjectRequest = null)
        {
            path = TransformPath(path);
            if (inputStream == null)
                inputStream = new MemoryStream();
            if (putObjectRequest == null)
                 putObjectRequest = new PutObjectRequest()
                    {
                        BucketName = this.amazonS3StorageProviderSettings.BucketName,
                        InputStream = inputStream,
                        Key = path,
                    };
            using var client = this.CreateS3Client();
            client.PutObjectAsync(putObjectRequest).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Source and destination are in the same bucket. Any 2xx status returns. A non-2xx status
        /// or an AmazonS3Exception becomes a general Exception that carries the status code and,
        /// for S3 errors, the original exception as inner. Other exception types pass through
        /// unwrapped.
        /// </summary>
        internal void CopyObject(string oldPath, string newPath, IAmazonS3 client)
        {
            oldPath = TransformPath(oldPath);
            newPath = TransformPath(newPath);

            CopyObjectRequest copyObjectRequest = new CopyObjectRequest()
            {
                SourceBucket = this.amazonS3StorageProviderSettings.BucketName,
                DestinationBucket = this.amazonS3StorageProviderSettings.BucketName,
                SourceKey = oldPath,
                DestinationKey = newPath
            };

            AmazonWebServiceResponse amazonWebServiceResponse = null;
            Exception exception = null;
            try
            {
                amazonWebServiceResponse = client.CopyObjectAsync(copyObjectRequest).GetAwaiter().GetResult();

                if (this.IsSuccessfulResponse(amazonWebServiceResponse))
                {
                    // Response metadata is logged only when debug messages are enabled and the
                    // response has metadata.
                    if (this.troubleshootingSettings.LogDebugMessages)
                    {
                        if (amazonWebServiceResponse.ResponseMetadata?.Metadata != null)
                        {
                            JalnotecLogger.IJalnotecLogger jalnotecLogger = JalnotecLogger.LogHelper.For(this);
                            jalnotecLogger.Debug($"Copy file oldpath: {oldPath} newpath: {newPath} statusCode: {amazonWebServiceResponse?.HttpStatusCode}");

                            jalnotecLogger.Debug(string.Join(",", amazonWebServiceResponse.ResponseMetadata.Metadata.Select(o => o.Key + " = " + o.Value)), null, nameof(this.IsSuccessfulResponse));
                        }
                    }

                    return;
                }
            }
            catch (AmazonS3Exception ex)
            {
                exception = ex;
            }
            throw new Exception($"Unable to copy file oldpath: {oldPath} newpath: {newPath} statusCode: {amazonWebServiceResponse?.HttpStatusCode}!", exception);
        }

        private bool IsSuccessfulResponse(AmazonWebServiceResponse response)
        {
            // A null response throws. Otherwise statuses 200 through 299 count as success.
            if (response == null)
                throw new ArgumentNullException("response");
            int httpStatusCode = (int)response.HttpStatusCode;
            return httpStatusCode >= 200 && httpStatusCode < 300;
        }

        /// <summary>
        /// For "docs/q1/report.pdf" the key is "userfiles/docs/q1/report.pdf", and markers
        /// "userfiles/", "userfiles/docs/" and "userfiles/docs/q1/" are created if missing. Any
        /// segment containing a dot counts as a file name and is skipped.
        /// </summary>
        private void CreateDirectoryHierarchy(string path)
        {
            path = TransformPath(path);
            string[] segments = path.Split(new[] { '/' });
            var directory = string.Empty;
            foreach (var segment in segments)
            {
                if (!segment.Contains("."))
                {
                    directory = directory + segment + this.FolderDelimiter;
                    if (!this.FolderExists(directory))
                        this.CreateFolder(directory);
                }
            }
        }

        /// <summary>
        /// A service URL pointing at localhost or the container host name selects the
        /// local-endpoint client.
        /// </summary>
        internal bool IsLocalStack() => this.ServiceUrl.ContainsIgnoreCase("localhost") || this.ServiceUrl.ContainsIgnoreCase("host.docker.internal");

        internal IAmazonS3 CreateS3Client(bool openingFileForReading = false)
        {
            // using LocalStack for local testing
            if (this.IsLocalStack())
            {
                string accessKey = this.amazonS3StorageProviderSettings.AccessKey;
                string secretKey = this.amazonS3StorageProviderSettings.SecretKey;
                // Local clients use the explicit service URL with path-style addressing and no
                // region.
                var s3Config = new AmazonS3Config
                {
                    ServiceURL = this.ServiceUrl,
                    ForcePathStyle = true
                };
                var client = new AmazonS3Client(accessKey, secretKey, s3Config);
                return client;
            }

            if (this.S3Region.IsBlank())
            {
                this.S3Region = this.amazonS3StorageProviderSettings.Region.IsBlank() ? "us-east-1" : this.amazonS3StorageProviderSettings.Region;
                JalnotecLogger.LogHelper.For(this).Debug("Region set to: " + S3Region + " ");
            }

            AmazonS3Config amazonS3Config;

            // Default clients target the region endpoint with path-style addressing. A custom
            // domain replaces the endpoint URL but keeps signing requests for S3Region.
            if (!openingFileForReading)
            {
                amazonS3Config = new AmazonS3Config
                {
                    ForcePathStyle = true,
                    UseAccelerateEndpoint = false,
                    RegionEndpoint = RegionEndpoint.GetBySystemName(this.S3Region)
                };
                if (!string.IsNullOrEmpty(this.amazonS3StorageProviderSettings.CustomDomain))
                {
                    amazonS3Config.ServiceURL = this.ServiceUrl;
                    amazonS3Config.AuthenticationRegion = this.S3Region;
                }
            }
            else
            {
                // Clients opened for reading use only the service URL.
                amazonS3Config = new AmazonS3Config
                {
                    ServiceURL = this.ServiceUrl
                };
            }

            AmazonS3Config config = amazonS3Config;
            // A new client is created on every call, and callers dispose it with using.
            return new AmazonS3Client(this.amazonS3StorageProviderSettings.AccessKey, this.amazonS3StorageProviderSettings.SecretKey, config);
        }

        private string TransformPath(string path, bool setToLowerCase = true) => StorageProviderAmazonS3.TransformPath(path, this.BaseFolder, setToLowerCase);

        public static string TransformPath(string path) => TransformPath(path, null, true);

        /// <summary>
        /// "/Docs\\A.PDF" becomes "userfiles/docs/a.pdf". A second pass leaves it unchanged because
        /// it already starts with the base folder, which is why repeated transforms along a call
        /// chain are harmless.
        /// </summary>
        private static string TransformPath(string path, string baseFolder, bool setToLowerCase = true)
        {
            baseFolder ??= DefaultBaseFolder;
            path = path.TrimStart('/').Replace("\\", "/");
            if (setToLowerCase)
                path = path.ToLower();
            if (!path.StartsWith("_thumbs") && !path.StartsWith(baseFolder))
                path = baseFolder + path;
            return path;
        }

        private ListObjectsRequest CreateListObjectRequest(string path, int? limit = null)
        {
            path = this.TransformPath(path);
            // With "/" as the delimiter, deeper keys are grouped into CommonPrefixes, and only
            // direct children come back as objects. A limit sets MaxKeys.
            var listObjectsRequest = new ListObjectsRequest() { BucketName = amazonS3StorageProviderSettings.BucketName, Prefix = path, Delimiter = this.FolderDelimiter };
            if (limit.HasValue)
                listObjectsRequest.MaxKeys = limit.Value;
            return listObjectsRequest;
        }

        internal String ServiceUrl
        {
            get
            {
                string serviceUrl = string.IsNullOrEmpty(this.amazonS3StorageProviderSettings.CustomDomain) ? "s3.amazonaws.com" : this.amazonS3StorageProviderSettings.CustomDomain;
                if (!serviceUrl.StartsWith("http://") && !serviceUrl.StartsWith("https://"))
                    serviceUrl = "https://" + serviceUrl;
                return serviceUrl;
            }
        }
    }
}
