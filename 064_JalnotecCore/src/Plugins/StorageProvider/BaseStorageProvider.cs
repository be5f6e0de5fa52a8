/*
 * Wraps an IStorageProvider and forwards each file and folder call to it, first passing every
 * caller path through ModifyPath. GetStoragePath goes the other way: it passes the inner
 * provider's result through UnModifyPath. By default both hooks return the path unchanged, so the
 * wrapper acts just like the inner provider. A subclass overrides the two hooks to map its
 * callers' paths into the inner provider's space, and every public member is virtual.
 */
namespace Jalnotec.Core.Plugins.StorageProvider;

using System.Collections.Generic;
using System.IO;

public abstract class BaseStorageProvider
{
  /// <summary>
  /// Inner provider, set once in the constructor; every call goes through it.
  /// </summary>
  protected readonly IStorageProvider StorageProvider;

  protected BaseStorageProvider(IStorageProvider storageProvider)
  {
    this.StorageProvider = storageProvider;
  }

  /// <summary>
  /// Every forwarding member below maps each path it receives through ModifyPath before the inner
  /// call, and returns the inner result without changes.
  /// </summary>
  public virtual bool FileExists(string path)
  {
    return this.StorageProvider.FileExists(this.ModifyPath(path));
  }

  public virtual string GetPublicUrl(string path)
  {
    return this.StorageProvider.GetPublicUrl(this.ModifyPath(path));
  }

  /// <summary>
  /// Maps the public URL to its storage path and back through UnModifyPath, the reverse of the
  /// mapping the other members apply.
  /// </summary>
  public virtual string GetStoragePath(string url)
  {
    return this.UnModifyPath(this.StorageProvider.GetStoragePath(url));
  }

  public virtual IStorageFile GetFile(string path)
  {
    return this.StorageProvider.GetFile(this.ModifyPath(path));
  }

  public virtual IEnumerable<IStorageFile> ListFiles(string path)
  {
    return this.StorageProvider.ListFiles(this.ModifyPath(path));
  }

  public virtual bool FolderExists(string path)
  {
    return this.StorageProvider.FolderExists(this.ModifyPath(path));
  }

  public virtual IEnumerable<IStorageFolder> ListFolders(string path)
  {
    return this.StorageProvider.ListFolders(this.ModifyPath(path));
  }

  public virtual bool TryCreateFolder(string path)
  {
    return this.StorageProvider.TryCreateFolder(this.ModifyPath(path));
  }

  public virtual void CreateFolder(string path)
  {
    this.StorageProvider.CreateFolder(this.ModifyPath(path));
  }

  public virtual void DeleteFolder(string path)
  {
    this.StorageProvider.DeleteFolder(this.ModifyPath(path));
  }

  /// <summary>
  /// Both the old and the new path go through ModifyPath, so a rename stays within the mapped
  /// space.
  /// </summary>
  public virtual void RenameFolder(string oldPath, string newPath)
  {
    this.StorageProvider.RenameFolder(this.ModifyPath(oldPath), this.ModifyPath(newPath));
  }

  public virtual void DeleteFile(string path)
  {
    this.StorageProvider.DeleteFile(this.ModifyPath(path));
  }

  public virtual void RenameFile(string oldPath, string newPath)
  {
    this.StorageProvider.RenameFile(this.ModifyPath(oldPath), this.ModifyPath(newPath));
  }

  public virtual void CopyFile(string oldPath, string newPath, bool overwrite)
  {
    this.StorageProvider.CopyFile(this.ModifyPath(oldPath), this.ModifyPath(newPath), overwrite);
  }

  /// <summary>
  /// Overwrite defaults to false here and in SaveStream, so an existing file is kept unless the
  /// caller asks otherwise.
  /// </summary>
  public virtual bool TrySaveStream(string path, Stream inputStream, bool overwrite = false)
  {
    return this.StorageProvider.TrySaveStream(this.ModifyPath(path), inputStream, overwrite);
  }

  public virtual void SaveStream(string path, Stream inputStream, bool overwrite = false)
  {
    this.StorageProvider.SaveStream(this.ModifyPath(path), inputStream, overwrite);
  }

  public virtual void CompressAndSaveStream(string path)
  {
    this.StorageProvider.CompressAndSaveStream(this.ModifyPath(path));
  }

  /// <summary>
  /// Only path1 goes through ModifyPath; path2 is passed unchanged. For example, if ModifyPath
  /// prefixes "site1/", then Combine("a", "b") calls the inner Combine("site1/a", "b").
  /// </summary>
  public virtual string Combine(string path1, string path2)
  {
    return this.StorageProvider.Combine(this.ModifyPath(path1), path2);
  }

  /// <summary>
  /// Identity by default. An override should keep UnModifyPath as its inverse, so that
  /// GetStoragePath returns paths callers can pass back in; for example, adding "site1/" here pairs
  /// with removing "site1/" there.
  /// </summary>
  protected virtual string ModifyPath(string path)
  {
    return path;
  }

  protected virtual string UnModifyPath(string path)
  {
    return path;
  }
}
