using System;

namespace Jalnotec.Plugins.StorageProvider
{
    /// <summary>
    /// This class is the storage folder type.
    /// </summary>
    public interface IStorageFolder
    {
        /// <summary>
        /// This gets the path for the folder.
        /// </summary>
        string GetPath();

        string GetName();

        /// <summary>
        /// A long size, matching IStorageFile.GetSize.
        /// </summary>
        long GetSize();

        DateTime GetLastUpdated();
    }
}
