/*
 * Describes a stored folder by path, name, size and last update time.
 */
using System;

namespace Jalnotec.Core.Plugins.StorageProvider
{
    public interface IStorageFolder
    {
        string GetPath();

        string GetName();

        long GetSize();

        DateTime GetLastUpdated();
    }
}
