/*
 * Serves CKFinder from an S3 bucket by wrapping the library's Amazon storage and adjusting paths
 * and listings on the way through. Destination paths of writes, copies, moves and new folders are
 * lowercased before the base call, while source paths pass unchanged. Folder listings drop
 * thumbnail folders. A file listing turns into a prefix search when the current HTTP request
 * carries a searchText query value. Search results use a nested file-info type that keeps the S3
 * client and key, so it can fetch the content type later.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Amazon.S3.Model;
using CKSource.FileSystem;
using CKSource.FileSystem.Amazon;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.StorageProviders.Amazon;

namespace Jalnotec.Admin.CustomCKFinder
{
    /// <summary>
    /// Because the class names IFileSystem again, calls made through that interface reach the
    /// public members declared here instead of the base class's, which is how the path and listing
    /// changes take effect.
    /// </summary>
    public class AmazonCustomStorage : AmazonStorage, IFileSystem
    {
        /// <summary>
        /// Read on every path-based file listing to find the current request's searchText; with no
        /// current context, that listing is never a search.
        /// </summary>
        private readonly IHttpContextAccessor httpContextAccessor;

        public AmazonCustomStorage(AmazonS3StorageProviderSettings amazonS3StorageProviderSettings, string root, IHttpContextAccessor httpContextAccessor)
            : base(amazonS3StorageProviderSettings.SecretKey, amazonS3StorageProviderSettings.AccessKey, amazonS3StorageProviderSettings.BucketName, amazonS3StorageProviderSettings.Region, root, "4")
        {
            this.httpContextAccessor = httpContextAccessor;
        }

        /// <summary>
        /// Exact, case-sensitive folder names that both folder listing overloads remove.
        /// </summary>
        protected readonly string[] HiddenFolders = new[] { "__thumbs", "_thumbs" };

        public new async Task CopyFileAsync(string srcPath, string destPath, CancellationToken cancellationToken)
        {
            await base.CopyFileAsync(srcPath, ModifyPath(destPath), cancellationToken);
        }

        public async Task CreateFolderAsync(string path, CancellationToken cancellationToken)
        {
            await base.CreateFolderAsync(ModifyPath(path), cancellationToken);
        }

        public async Task<FileListResult> GetFileInfosAsync(IFileListContinuation fileListContinuation, CancellationToken cancellationToken)
        {
            // Only a null continuation is passed on to the base; any non-null continuation yields
            // an empty page with no further continuation, so paging stops there.
            return fileListContinuation == null
                ? await base.GetFileInfosAsync(fileListContinuation, cancellationToken)
                : new FileListResult(Array.Empty<FileInfo>(), null);
        }

        public async Task<FileListResult> GetFileInfosAsync(string path, CancellationToken cancellationToken)
        {
            string searchText = httpContextAccessor.HttpContext?.GetQueryStringValue("searchText");
            FileListResult result;

            // Any non-null value searches, even an empty one, which lists the objects directly
            // under the folder prefix.
            if (searchText != null)
            {
                result = await SearchAsync(GetPath(path), searchText, cancellationToken);
            }
            else
            {
                result = await base.GetFileInfosAsync(path, cancellationToken);
            }

            return result;
        }

        public async Task<FolderListResult> GetFolderInfosAsync(string path, CancellationToken cancellationToken)
        {
            var folderListResult = await base.GetFolderInfosAsync(path, cancellationToken);
            // The base page's continuation is returned unchanged, so later pages come back through
            // the continuation overload and are filtered the same way.
            return new FolderListResult(folderListResult.Folders.Where(o => !HiddenFolders.Contains(o.Name)).ToList(), folderListResult.FolderListContinuation);
        }

        public async Task<FolderListResult> GetFolderInfosAsync(IFolderListContinuation folderListContinuation, CancellationToken cancellationToken)
        {
            var folderListResult = await base.GetFolderInfosAsync(folderListContinuation, cancellationToken);
            return new FolderListResult(folderListResult.Folders.Where(o => !HiddenFolders.Contains(o.Name)).ToList(), folderListResult.FolderListContinuation);
        }

        /// <summary>
        /// Returns a site-relative path rather than a bucket address: "/img/a.png" becomes
        /// "/userfiles/img/a.png".
        /// </summary>
        public Task<string> GetUrlAsync(string path, CancellationToken cancellationToken)
        {
            return Task.FromResult(GetPath(path));
        }

        public async Task MoveFileAsync(string srcPath, string destPath, CancellationToken cancellationToken)
        {
            await base.MoveFileAsync(srcPath, ModifyPath(destPath), cancellationToken);
        }

        public async Task MoveFolderAsync(string srcPath, string destPath, CancellationToken cancellationToken)
        {
            await base.MoveFolderAsync(srcPath, ModifyPath(destPath), cancellationToken);
        }

        public async Task MoveFolderAsync(string srcPath, string destPath, Action<int, int> progressAction, CancellationToken cancellationToken)
        {
            await base.MoveFolderAsync(srcPath, ModifyPath(destPath), progressAction, cancellationToken);
        }

        public async Task WriteAsync(System.IO.Stream fileStream, string path, CancellationToken cancellationToken)
        {
            await base.WriteAsync(fileStream, ModifyPath(path), cancellationToken);
        }

        private static string GetPath(string path) => "/userfiles/" + path.TrimStart('/');

        /// <summary>
        /// Lowercases with the invariant culture, so "Img/Logo.PNG" becomes "img/logo.png".
        /// </summary>
        private static string ModifyPath(string path) => path.ToLowerInvariant();

        private async Task<FileListResult> SearchAsync(string amazonPath, string searchText, CancellationToken cancellationToken)
        {
            var fileInfos = new System.Collections.Generic.List<FileInfo>();

            var client = createClient();

            // The prefix joins the folder path and the search text, then lowercases it: path
            // "/Img/" with "Log" gives "userfiles/img/log". The "/" delimiter keeps matches to
            // that folder level, and one call with no follow-up on truncation returns at most one
            // page of keys.
            var request = new ListObjectsRequest()
            {
                BucketName = this._bucket,
                Prefix = ModifyPath(amazonPath.TrimStart('/') + searchText),
                Delimiter = "/",
                Marker = string.Empty
            };
            var response = await client.ListObjectsAsync(request, cancellationToken);
            fileInfos.AddRange(
                response.S3Objects
                    .Where(x => x.Key != amazonPath)
                    .Select(s3Object => new AmazonCustomFileInfo(s3Object, this._bucket, client)));

            return new FileListResult(fileInfos, null);
        }

        /// <summary>
        /// Holds the bucket, the key and the search's client, so the content type is fetched only
        /// when CKFinder loads the entry; name, size and date come straight from the listing.
        /// </summary>
        private class AmazonCustomFileInfo : FileInfo
        {
            private readonly string bucket;
            private readonly Amazon.S3.AmazonS3Client client;
            private readonly string key;

            public AmazonCustomFileInfo(S3Object s3Object, string bucket, Amazon.S3.AmazonS3Client client)
                : base(CKSource.FileSystem.Path.GetFileName("/" + s3Object.Key))
            {
                this.client = client;
                this.bucket = bucket;
                this.key = s3Object.Key;
                Size = s3Object.Size;
                UpdateDate = s3Object.LastModified;
            }

            protected override async Task LoadAsync(CancellationToken cancellationToken)
            {
                var objectMetadataResponse = await client.GetObjectMetadataAsync(new GetObjectMetadataRequest { BucketName = this.bucket, Key = this.key },
                    cancellationToken);
                // A missing response or missing headers leave MimeType null rather than throwing.
                this.MimeType = objectMetadataResponse?.Headers?.ContentType;
            }
        }
    }
}
