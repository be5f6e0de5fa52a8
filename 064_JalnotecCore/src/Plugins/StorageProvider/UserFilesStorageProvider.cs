namespace Jalnotec.Core.Plugins.StorageProvider;

/// <summary>
/// The user files go through the storage provider the settings choose, with their paths as they
/// are.
/// </summary>
public class UserFilesStorageProvider : BaseStorageProvider, IUserFilesStorageProvider
{
  public UserFilesStorageProvider(IStorageProvider storageProvider)
    : base(storageProvider)
  {
  }
}
