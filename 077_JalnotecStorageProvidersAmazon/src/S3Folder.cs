namespace Jalnotec.StorageProviders.Amazon
{
  using System;
  using System.IO;
  using global::Amazon.S3.Model;
  using Jalnotec.Core.Plugins.StorageProvider;

  /// <summary>
  /// Defines a folder stored in AmazonS3.
  /// </summary>
  public class S3Folder : IStorageFolder
  {
    private readonly S3Object entry;
    private readonly long folderSize;

    /// <summary>
    /// The size is supplied by the caller because a folder key carries no size of its own.
    /// </summary>
    public S3Folder(S3Object entry, long folderSize)
    {
      this.folderSize = folderSize;

      this.entry = entry;
    }

    /// <summary>
    /// Gets path of the folder.
    /// </summary>
    /// <returns>Path.</returns>
    public string GetPath()
    {
      return this.entry.Key;
    }

    /// <summary>
    /// Gets name of the entry.
    /// </summary>
    /// <returns>Name.</returns>
    public string GetName()
    {
      // Folder keys end with "/", so the last character is dropped before taking the last segment;
      // "a/b/" gives "b". An empty key throws here.
      string result = this.entry.Key.Substring(0, this.entry.Key.Length - 1);
      if (result.Contains("/"))
      {
        result = result.Substring(result.LastIndexOf('/') + 1);
      }
      return result;
    }

    /// <summary>
    /// Gets size of the folder.
    /// </summary>
    /// <returns>Size of the folder.</returns>
    public long GetSize()
    {
      return this.folderSize;
    }

    /// <summary>
    /// Gets the time folder is last updated.
    /// </summary>
    public DateTime GetLastUpdated()
    {
      return this.entry.LastModified;
    }
  }
}
