/*
 * Declares a singleton-lifetime storage layer addressed by string paths. It checks whether files
 * and folders exist, lists them, and creates, renames, deletes and copies them. It also saves
 * streams and maps between storage paths and public URLs.
 */
using System.Collections.Generic;
using System.IO;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.StorageProvider
{
    public interface IStorageProvider : ISingletonLifetime
    {
        bool FileExists(string path);

        string GetPublicUrl(string path);

        string GetStoragePath(string url);

        IStorageFile GetFile(string path);

        IEnumerable<IStorageFile> ListFiles(string path);

        bool FolderExists(string path);

        IEnumerable<IStorageFolder> ListFolders(string path);

        /// <summary>
        /// TryCreateFolder and TrySaveStream return a bool, while CreateFolder and SaveStream
        /// return void, so only the Try forms report the outcome as a value.
        /// </summary>
        bool TryCreateFolder(string path);

        void CreateFolder(string path);

        void DeleteFolder(string path);

        void RenameFolder(string oldPath, string newPath);

        void DeleteFile(string path);

        void RenameFile(string oldPath, string newPath);

        void CopyFile(string oldPath, string newPath, bool overwrite);

        bool TrySaveStream(string path, Stream inputStream, bool overwrite = false);

        void SaveStream(string path, Stream inputStream, bool overwrite = false);

        void CompressAndSaveStream(string path);

        string Combine(string path1, string path2);
    }
}
