using System.Collections.Generic;
using System.IO;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.StorageProvider
{
    /// <summary>
    /// The user files (the file manager's and /UserFiles), which IStorageProvider serves; paths are
    /// provider paths, as there.
    /// </summary>
    public interface IUserFilesStorageProvider : ISingletonLifetime
    {
        bool FileExists(string path);

        IStorageFile GetFile(string path);

        IEnumerable<IStorageFile> ListFiles(string path);

        bool FolderExists(string path);

        IEnumerable<IStorageFolder> ListFolders(string path);

        void CreateFolder(string path);

        void DeleteFolder(string path);

        void RenameFolder(string oldPath, string newPath);

        void DeleteFile(string path);

        void RenameFile(string oldPath, string newPath);

        void CopyFile(string oldPath, string newPath, bool overwrite);

        void SaveStream(string path, Stream inputStream, bool overwrite = false);
    }
}
