using System;
using System.IO;

namespace Jalnotec.Plugins.StorageProvider
{
    /// <summary>
    /// This class is the storage file type.
    /// </summary>
    public interface IStorageFile
    {
        /// <summary>
        /// This returns the path for the file.
        /// </summary>
        string GetPath();

        string GetName();

        /// <summary>
        /// A long size allows files over 2 GB.
        /// </summary>
        long GetSize();

        DateTime GetLastUpdated();

        string GetFileType();

        /// <summary>
        /// The returned Stream is IDisposable; dispose it after reading.
        /// </summary>
        Stream OpenRead();
    }
}
