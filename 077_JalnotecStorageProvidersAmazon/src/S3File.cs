namespace Jalnotec.StorageProviders.Amazon
{
  using System;
  using System.Linq;
  using System.IO;
  using global::Amazon.S3;
  using global::Amazon.S3.Model;
  using Jalnotec.Core.Plugins.StorageProvider;

  /// <summary>
  /// Defines a file stored in AmazonS3.
  /// </summary>
  public class S3File : IStorageFile
  {
    private readonly S3Object entry;
    private readonly StorageProviderAmazonS3 storageProviderAmazonS3;

    internal S3File(S3Object entry, StorageProviderAmazonS3 storageProviderAmazonS3)
    {
      this.entry = entry;
      this.storageProviderAmazonS3 = storageProviderAmazonS3;
    }

    /// <summary>
    /// Gets Path for file
    /// </summary>
    public string GetPath()
    {
      return this.entry.Key ;
    }

    /// <summary>
    /// Gets name of the file.
    /// </summary>
    public string GetName()
    {

      // Keys use "/" as the separator, so the name is the text after the last slash, e.g.
      // "img/logo.png" gives "logo.png".
      return this.entry.Key.Split('/').Last();
    }

    /// <summary>
    /// Gets size of the file
    /// </summary>
    public long GetSize()
    {
      return this.entry.Size;
    }

    /// <summary>
    /// Gets the time file is last updated.
    /// </summary>
    public DateTime GetLastUpdated()
    {
      return this.entry.LastModified;
    }

    /// <summary>
    /// Gets file type
    /// </summary>
    public string GetFileType()
    {
      // Takes the text after the last dot of the last key segment, so "img/logo.png" gives ".png";
      // a name without a dot yields "." plus the whole name.
      return "."+this.entry.Key.Split('/').Last().Split('/').Last().Split('.').Last();
    }

    /// <summary>
    /// Opens file.
    /// </summary>
    /// <returns>An instance of <see cref="Stream" />.</returns>
    public Stream OpenRead()
    {
      // The client is disposed when this method returns, while the caller still reads the returned
      // stream and must dispose it.
      using (var client = this.storageProviderAmazonS3.CreateS3Client(true))
      {
        // Blocks on the async call because the interface returns a stream synchronously.
        var response = client.GetObjectAsync(new GetObjectRequest
        {
          Key = this.entry.Key,
          BucketName = this.entry.BucketName,
        })
            .GetAwaiter().GetResult();
        return response.ResponseStream;
      }
    }
  }
}
