// Stand-in for the file manager kit's S3 backend (CKFinder, a commercial kit, not served): the files
// of a bucket under a root prefix, through AWSSDK.S3. Folders are key prefixes ("a/b/"), kept by an
// empty object under their name. Only the members the program calls.
namespace CKSource.FileSystem.Amazon
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using global::Amazon;
	using global::Amazon.S3;
	using global::Amazon.S3.Model;
	using FileInfo = CKSource.FileSystem.FileInfo;

	public class AmazonStorage : IFileSystem
	{
		protected readonly string _bucket;
		private readonly string secretKey;
		private readonly string accessKey;
		private readonly string region;
		private readonly string root;

		public AmazonStorage(string secretKey, string accessKey, string bucket, string region, string root, string signatureVersion)
		{
			this.secretKey = secretKey;
			this.accessKey = accessKey;
			this._bucket = bucket;
			this.region = region;
			this.root = root.Trim('/');
		}

		protected AmazonS3Client createClient() => new AmazonS3Client(this.accessKey, this.secretKey, RegionEndpoint.GetBySystemName(this.region));

		private string Key(string path) => (this.root + "/" + path.Trim('/')).Trim('/');

		private string Prefix(string path) => this.Key(path) + "/";

		public async Task CreateFolderAsync(string path, CancellationToken cancellationToken)
		{
			await this.createClient().PutObjectAsync(new PutObjectRequest { BucketName = this._bucket, Key = this.Prefix(path), ContentBody = string.Empty }, cancellationToken);
		}

		public async Task DeleteFileAsync(string path, CancellationToken cancellationToken)
		{
			await this.createClient().DeleteObjectAsync(this._bucket, this.Key(path), cancellationToken);
		}

		public Task DeleteFolderAsync(string path, CancellationToken cancellationToken) => this.DeleteFolderAsync(path, (total, current) => { }, cancellationToken);

		public async Task DeleteFolderAsync(string path, Action<int, int> progressAction, CancellationToken cancellationToken)
		{
			var client = this.createClient();
			var keys = await this.ListKeysAsync(client, this.Prefix(path), null, cancellationToken);
			for (var i = 0; i < keys.Length; i++)
			{
				await client.DeleteObjectAsync(this._bucket, keys[i], cancellationToken);
				progressAction(keys.Length, i + 1);
			}
		}

		public async Task MoveFileAsync(string srcPath, string destPath, CancellationToken cancellationToken)
		{
			await this.CopyFileAsync(srcPath, destPath, cancellationToken);
			await this.DeleteFileAsync(srcPath, cancellationToken);
		}

		public Task MoveFolderAsync(string srcPath, string destPath, CancellationToken cancellationToken) => this.MoveFolderAsync(srcPath, destPath, (total, current) => { }, cancellationToken);

		public async Task MoveFolderAsync(string srcPath, string destPath, Action<int, int> progressAction, CancellationToken cancellationToken)
		{
			var client = this.createClient();
			var source = this.Prefix(srcPath);
			var keys = await this.ListKeysAsync(client, source, null, cancellationToken);
			for (var i = 0; i < keys.Length; i++)
			{
				await client.CopyObjectAsync(this._bucket, keys[i], this._bucket, this.Prefix(destPath) + keys[i].Substring(source.Length), cancellationToken);
				await client.DeleteObjectAsync(this._bucket, keys[i], cancellationToken);
				progressAction(keys.Length, i + 1);
			}
		}

		public async Task CopyFileAsync(string srcPath, string destPath, CancellationToken cancellationToken)
		{
			await this.createClient().CopyObjectAsync(this._bucket, this.Key(srcPath), this._bucket, this.Key(destPath), cancellationToken);
		}

		public async Task<bool> FileExistsAsync(string path, CancellationToken cancellationToken)
		{
			return (await this.ListKeysAsync(this.createClient(), this.Key(path), null, cancellationToken)).Contains(this.Key(path));
		}

		public async Task<bool> FolderExistsAsync(string path, CancellationToken cancellationToken)
		{
			return path.Trim('/').Length == 0 || (await this.ListKeysAsync(this.createClient(), this.Prefix(path), null, cancellationToken)).Any();
		}

		public async Task WriteAsync(Stream fileStream, string path, CancellationToken cancellationToken)
		{
			await this.createClient().PutObjectAsync(new PutObjectRequest { BucketName = this._bucket, Key = this.Key(path), InputStream = fileStream, ContentType = System.Web.MimeMapping.GetMimeMapping(path) }, cancellationToken);
		}

		public async Task<Stream> ReadAsync(string path, CancellationToken cancellationToken)
		{
			var response = await this.createClient().GetObjectAsync(this._bucket, this.Key(path), cancellationToken);
			return response.ResponseStream;
		}

		public async Task<FolderListResult> GetFolderInfosAsync(string path, CancellationToken cancellationToken)
		{
			var response = await this.createClient().ListObjectsAsync(new ListObjectsRequest { BucketName = this._bucket, Prefix = this.Prefix(path).TrimStart('/'), Delimiter = "/" }, cancellationToken);
			return new FolderListResult(response.CommonPrefixes.Select(o => new FolderInfo(Path.GetFileName(o.TrimEnd('/')))), null);
		}

		public Task<FolderListResult> GetFolderInfosAsync(IFolderListContinuation folderListContinuation, CancellationToken cancellationToken)
		{
			return Task.FromResult(new FolderListResult(Array.Empty<FolderInfo>(), null));
		}

		public async Task<FileListResult> GetFileInfosAsync(string path, CancellationToken cancellationToken)
		{
			var prefix = this.Prefix(path).TrimStart('/');
			var response = await this.createClient().ListObjectsAsync(new ListObjectsRequest { BucketName = this._bucket, Prefix = prefix, Delimiter = "/" }, cancellationToken);
			return new FileListResult(response.S3Objects.Where(o => o.Key != prefix).Select(o => new S3FileInfo(o)), null);
		}

		public Task<FileListResult> GetFileInfosAsync(IFileListContinuation fileListContinuation, CancellationToken cancellationToken)
		{
			return Task.FromResult(new FileListResult(Array.Empty<FileInfo>(), null));
		}

		public Task<FolderInfo> GetFolderInfoAsync(string path, CancellationToken cancellationToken)
		{
			return Task.FromResult(new FolderInfo(Path.GetFileName(path.TrimEnd('/'))));
		}

		public async Task<FileInfo> GetFileInfoAsync(string path, CancellationToken cancellationToken)
		{
			var metadata = await this.createClient().GetObjectMetadataAsync(this._bucket, this.Key(path), cancellationToken);
			return new S3FileInfo(new S3Object { Key = this.Key(path), Size = metadata.ContentLength, LastModified = metadata.LastModified });
		}

		public Task<string> GetUrlAsync(string path, CancellationToken cancellationToken)
		{
			return Task.FromResult("/" + this.Key(path));
		}

		private async Task<string[]> ListKeysAsync(AmazonS3Client client, string prefix, string delimiter, CancellationToken cancellationToken)
		{
			// Makes one ListObjects request and follows no continuation marker, so it returns at
			// most one page of keys (S3 gives up to 1000 per page by default). Folder delete,
			// folder move and both existence checks therefore see only that page.
			var response = await client.ListObjectsAsync(new ListObjectsRequest { BucketName = this._bucket, Prefix = prefix, Delimiter = delimiter }, cancellationToken);
			return response.S3Objects.Select(o => o.Key).ToArray();
		}

		private class S3FileInfo : FileInfo
		{
			public S3FileInfo(S3Object s3Object)
				: base(Path.GetFileName(s3Object.Key))
			{
				this.Size = s3Object.Size;
				this.UpdateDate = s3Object.LastModified;
				this.MimeType = System.Web.MimeMapping.GetMimeMapping(this.Name);
			}

			protected override Task LoadAsync(CancellationToken cancellationToken) => Task.FromResult(true);
		}
	}
}
