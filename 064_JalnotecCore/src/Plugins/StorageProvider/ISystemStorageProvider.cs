using System.Collections.Generic;
using System.IO;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.StorageProvider
{
    /// <summary>
    /// Storage for the platform's own files (data sets, logs, exports), as opposed to the user
    /// files that IStorageProvider serves; paths are provider paths, as there.
    /// </summary>
    public interface ISystemStorageProvider : ISingletonLifetime
    {
        bool FileExists(string path);

        IStorageFile GetFile(string path);

        IEnumerable<IStorageFile> ListFiles(string path);

        bool FolderExists(string path);

        void CreateFolder(string path);

        void DeleteFile(string path);

        void CopyFile(string oldPath, string newPath, bool overwrite);

        void SaveStream(string path, Stream inputStream, bool overwrite = false);

        void CompressAndSaveStream(string path);
    }
}
