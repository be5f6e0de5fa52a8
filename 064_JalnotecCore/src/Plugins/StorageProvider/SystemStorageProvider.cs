namespace Jalnotec.Core.Plugins.StorageProvider;

/// <summary>
/// The system files go through the storage provider the settings choose, with their paths as
/// they are.
/// </summary>
public class SystemStorageProvider : BaseStorageProvider, ISystemStorageProvider
{
  public SystemStorageProvider(IStorageProvider storageProvider)
    : base(storageProvider)
  {
  }
}
