/*
 * Exposes an S3 bucket as a file system, mapping folder paths to key prefixes that end in "/".
 * Every path passes through TransformFolderPath, which turns backslashes into "/" so Windows-style
 * paths become usable keys. Listing goes through GetAllKeys, which pages ListObjectsV2 for one
 * prefix level at a time. A folder counts as existing only when a zero-byte object keyed by the
 * prefix itself is present, which is what CreateFolder writes. One client and one bucket are fixed
 * at construction and used by every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Amazon.S3;
using Amazon.S3.Model;
using Jalnotec.WIS.Broker.Interfaces;

namespace Jalnotec.WIS.Broker.Providers
{
	public class FileProviderAmazonS3 : IFileProvider
	{
		private string BucketName { get; }
		private const string FolderDelimiter = "/";
		private readonly IAmazonS3 amazonS3Client;

		public FileProviderAmazonS3(string url, string bucketName, string accessKey, string secretKey)
		{
			BucketName = bucketName;
			// Credentials are fixed here, and this client is reused by every call on the instance.
			amazonS3Client = GetS3Client(url, accessKey, secretKey);
		}

		public IEnumerable<string> GetFiles(string path, IEnumerable<string> filePatterns)
		{
			// Only keys directly under path are matched, because GetAllKeys lists a single level.
			// Patterns are tested against the full key, case-sensitively, and a key is kept if any
			// pattern matches, so an empty pattern list gives an empty result.
			var allKeys = GetAllKeys(path);
			var regexes = filePatterns.Select(o => TransformFilePattern(o)).ToList();

			return allKeys.Where(o => regexes.Any(p => p.IsMatch(o)));
		}

		public Stream GetFile(string fileName)
		{
			// The stream reads straight from the S3 response, so the caller owns it and should
			// dispose it.
			return amazonS3Client.GetObject(BucketName, TransformFolderPath(fileName)).ResponseStream;
		}

		public void MoveFile(string source, string destination)
		{
			// The copy runs before the delete, so if the copy throws the source is left in place.
			CopyFile(source, destination);
			DeleteFile(source);
		}

		public void DeleteFile(string fileName)
		{
			var request = new DeleteObjectRequest
			{
				BucketName = BucketName,
				Key = TransformFolderPath(fileName)
			};

			amazonS3Client.DeleteObject(request);
		}

		public bool FolderExists(string path)
		{
			var allKeys = GetAllKeys(path);
			var prefix = TransformPrefix(path);
			// Listed keys are whole keys, so for path "in" this looks for the key "in/" itself
			// among them.
			var exists = allKeys.Any(o => o.Equals(prefix, StringComparison.OrdinalIgnoreCase));

			return exists;
		}

		public bool FileExists(string fileName)
		{
			// Any exception from the metadata call yields false, not only a missing key.
			try
			{
				amazonS3Client.GetObjectMetadata(BucketName, TransformFolderPath(fileName));
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public void CreateFolder(string path)
		{
			// The empty stream produces a zero-byte object whose key ends in "/", which is the
			// marker FolderExists looks for.
			var request = new PutObjectRequest
			{
				BucketName = BucketName,
				InputStream = new MemoryStream(),
				Key = TransformPrefix(path)
			};

			amazonS3Client.PutObject(request);
		}

		public string GetRelativePath(string path, string fileName)
		{
			// Assumes fileName starts with path and is at least as long; for example, "in/" and
			// "in/a.csv" give "a.csv".
			return fileName.Substring(path.Length);
		}

		public string CombinePaths(params string[] paths)
		{
			// For example, ("in/", "a.csv") joins to "in//a.csv" and is normalised to "in/a.csv".
			return TransformFolderPath(string.Join(FolderDelimiter, paths));
		}

		private void CopyFile(string source, string destination)
		{
			var request = new CopyObjectRequest
			{
				SourceBucket = BucketName,
				DestinationBucket = BucketName,
				SourceKey = TransformFolderPath(source),
				DestinationKey = TransformFolderPath(destination)
			};

			amazonS3Client.CopyObject(request);
		}

		private IEnumerable<string> GetAllKeys(string path)
		{
			var allKeys = new List<string>();

			// With the "/" delimiter, S3 groups deeper keys into common prefixes, which are not
			// collected, so only objects at this level are returned.
			var request = new ListObjectsV2Request
			{
				BucketName = BucketName,
				Prefix = TransformPrefix(path),
				Delimiter = FolderDelimiter
			};

			do
			{
				var response = amazonS3Client.ListObjectsV2(request);
				allKeys.AddRange(response.S3Objects.Select(o => o.Key));

				// The same request object is reused with the new token, and a null token marks the
				// last page.
				request.ContinuationToken = response.NextContinuationToken;

			} while (request.ContinuationToken != null);

			return allKeys;
		}

		private static IAmazonS3 GetS3Client(string serviceUrl, string accessKey, string secretKey)
		{
			var amazonS3Config = new AmazonS3Config
			{
				ServiceURL = serviceUrl
			};

			var amazonS3Client = new AmazonS3Client(accessKey, secretKey, amazonS3Config);

			return amazonS3Client;
		}

		private static string WildcardToRegex(string pattern)
		{
			// Regex.Escape turns * and ? into \* and \?, which are then swapped for .* and ., so
			// "*.csv" becomes ".*.*\.csv$". The end is anchored but the start is not, so the
			// pattern can match any tail of the key.
			return ".*" + Regex.Escape(pattern)
				.Replace("\\*", ".*")
				.Replace("\\?", ".") + "$";
		}

		private static string TransformFolderPath(string folderPath)
		{
			// For example, "in\sub//a.csv" becomes "in/sub/a.csv".
			return folderPath.Replace("\\", FolderDelimiter).Replace("//", FolderDelimiter);
		}

		private static Regex TransformFilePattern(string filePattern)
		{
			var pattern = WildcardToRegex(TransformFolderPath(filePattern));
			return new Regex(pattern);
		}

		private static string TransformPrefix(string path)
		{
			// Ensures a trailing "/" and no leading one; for example, "/in\" becomes "/in\/", then
			// "/in//", then "/in/", and finally "in/".
			return TransformFolderPath(path + FolderDelimiter)
				.TrimStart(FolderDelimiter.ToCharArray());
		}
	}
}
