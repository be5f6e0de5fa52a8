/*
 * Read-only view of a stored file: path, name, size, last update time, file type and a readable
 * stream.
 */
using System;
using System.IO;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.StorageProvider
{
    public interface IStorageFile
    {
        string GetPath();
        string GetName();
        long GetSize();
        DateTime GetLastUpdated();

        string GetFileType();
        
        Stream OpenRead();
    }
}
