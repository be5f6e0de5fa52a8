/*
 * Describes a stored file by path, name, size, last update time and type, and opens it for reading
 * as a Stream.
 */
using System;
using System.IO;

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
