/*
 * Stores user files on local disk under the site's UserFiles folder and gives callers storage
 * paths relative to that folder, always with "/" separators. Every operation turns a storage path
 * into a disk path through MapPath. MapPath strips leading slashes and converts "/" to the
 * platform separator. Listings turn disk paths back into storage paths with StoragePath. The Try
 * methods wrap their throwing counterparts and report any exception as false. The nested file and
 * folder classes expose FileInfo and DirectoryInfo data plus the relative path computed when they
 * were listed.
 */
namespace Jalnotec.Core.Plugins.StorageProvider
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// The default storage provider ("FileSystem", the storage provider setting's default): user files
    /// in the site's UserFiles folder, served at /UserFiles/. Paths are relative to that folder and use
    /// "/" as the other providers do.
    /// </summary>
    [DependencySystemSetting("StorageProvider", "Name", DependencyName)]
    public class StorageProviderFileSystem : IStorageProvider
    {
        /// <summary>
        /// Value of the StorageProvider Name setting under which the attribute above registers this
        /// class.
        /// </summary>
        public const string DependencyName = "FileSystem";

        protected const string PublicPath = "/UserFiles/";

        /// <summary>
        /// Mapped again on each access, so it follows whatever PathProvider.Current maps at call
        /// time.
        /// </summary>
        protected virtual string RootFolder => PathProvider.Current.MapPath("~" + PublicPath);

        public virtual bool FileExists(string path) => File.Exists(this.MapPath(path));

        /// <summary>
        /// Example: "\images\a.png" becomes "/images/a.png", then "images/a.png" after trimming,
        /// giving "/UserFiles/images/a.png".
        /// </summary>
        public virtual string GetPublicUrl(string path) => PublicPath + Normalize(path);

        public virtual string GetStoragePath(string url)
        {
            // Inverse of GetPublicUrl, matched case-insensitively: "/userfiles/a/b.png" gives
            // "a/b.png"; null or any other URL gives null.
            return url != null && url.StartsWith(PublicPath, StringComparison.OrdinalIgnoreCase) ? url.Substring(PublicPath.Length) : null;
        }

        public virtual IStorageFile GetFile(string path)
        {
            var file = new FileInfo(this.MapPath(path));
            if (!file.Exists)
            {
                // ListFiles and ListFolders return empty lists for a missing folder, but GetFile
                // throws when the file is absent.
                throw new ArgumentException($"File {path} does not exist");
            }

            return new FileSystemStorageFile(file, this.StoragePath(file.FullName));
        }

        public virtual IEnumerable<IStorageFile> ListFiles(string path)
        {
            var folder = new DirectoryInfo(this.MapPath(path));
            // Lists only the folder's direct files; ToList runs the enumeration here rather than
            // when the caller iterates.
            return folder.Exists ? folder.GetFiles().Select(o => (IStorageFile)new FileSystemStorageFile(o, this.StoragePath(o.FullName))).ToList() : new List<IStorageFile>();
        }

        public virtual bool FolderExists(string path) => Directory.Exists(this.MapPath(path));

        public virtual IEnumerable<IStorageFolder> ListFolders(string path)
        {
            var folder = new DirectoryInfo(this.MapPath(path));
            return folder.Exists ? folder.GetDirectories().Select(o => (IStorageFolder)new FileSystemStorageFolder(o, this.StoragePath(o.FullName))).ToList() : new List<IStorageFolder>();
        }

        public virtual bool TryCreateFolder(string path)
        {
            try
            {
                this.CreateFolder(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public virtual void CreateFolder(string path) => Directory.CreateDirectory(this.MapPath(path));

        /// <summary>
        /// Deletes recursively, so the folder's contents go with it.
        /// </summary>
        public virtual void DeleteFolder(string path) => Directory.Delete(this.MapPath(path), true);

        public virtual void RenameFolder(string oldPath, string newPath) => Directory.Move(this.MapPath(oldPath), this.MapPath(newPath));

        public virtual void DeleteFile(string path) => File.Delete(this.MapPath(path));

        public virtual void RenameFile(string oldPath, string newPath) => File.Move(this.MapPath(oldPath), this.MapPath(newPath));

        public virtual void CopyFile(string oldPath, string newPath, bool overwrite) => File.Copy(this.MapPath(oldPath), this.MapPath(newPath), overwrite);

        public virtual bool TrySaveStream(string path, Stream inputStream, bool overwrite = false)
        {
            try
            {
                this.SaveStream(path, inputStream, overwrite);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public virtual void SaveStream(string path, Stream inputStream, bool overwrite = false)
        {
            var fullPath = this.MapPath(path);
            // Creates parent folders first, so saving into a new subfolder needs no separate
            // CreateFolder call.
            Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
            if (inputStream.CanSeek)
            {
                // Rewinds seekable streams so content read earlier is not skipped; a non-seekable
                // stream is copied from its current position.
                inputStream.Position = 0;
            }

            // CreateNew throws when the file already exists and overwrite is false; Create
            // truncates an existing file.
            using (var file = new FileStream(fullPath, overwrite ? FileMode.Create : FileMode.CreateNew))
            {
                inputStream.CopyTo(file);
            }
        }

        /// <summary>
        /// Writes a gzip copy of the file beside it, at the path plus ".gz", as the other providers do.
        /// </summary>
        public virtual void CompressAndSaveStream(string path)
        {
            using (var source = File.OpenRead(this.MapPath(path)))
            using (var target = new FileStream(this.MapPath(path + ".gz"), FileMode.Create))
            using (var gzipStream = new GZipStream(target, CompressionMode.Compress))
            {
                // The gzip stream is disposed before the target, which flushes its final block
                // into the file before the file closes.
                source.CopyTo(gzipStream);
            }
        }

        /// <summary>
        /// Joins with exactly one "/" between parts, so "a/" and "/b" give "a/b"; a null part
        /// throws.
        /// </summary>
        public virtual string Combine(string path1, string path2) => path1.TrimEnd('/', '\\') + "/" + path2.TrimStart('/', '\\');

        /// <summary>
        /// Null becomes empty, which MapPath turns into the root folder itself.
        /// </summary>
        private static string Normalize(string path) => (path ?? string.Empty).Replace('\\', '/').TrimStart('/');

        protected virtual string MapPath(string path)
        {
            // Path.Combine returns a rooted second argument unchanged, so Normalize's removal of
            // leading slashes keeps "/img/a.png" under the root, for example
            // "C:\site\UserFiles\img\a.png" on Windows.
            return Path.Combine(Path.GetFullPath(this.RootFolder), Normalize(path).Replace('/', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Cuts the root prefix, with its trailing separator removed so the cut lands on the
        /// separator, then restores "/": "C:\site\UserFiles\img\a.png" gives "img/a.png".
        /// </summary>
        private string StoragePath(string fullPath) => fullPath.Substring(Path.GetFullPath(this.RootFolder).TrimEnd(Path.DirectorySeparatorChar).Length).Replace(Path.DirectorySeparatorChar, '/').TrimStart('/');

        private sealed class FileSystemStorageFile : IStorageFile
        {
            private readonly FileInfo file;
            private readonly string path;

            public FileSystemStorageFile(FileInfo file, string path)
            {
                this.file = file;
                this.path = path;
            }

            public string GetPath() => this.path;

            public string GetName() => this.file.Name;

            public long GetSize() => this.file.Length;

            /// <summary>
            /// FileInfo reports the last write time in local time.
            /// </summary>
            public DateTime GetLastUpdated() => this.file.LastWriteTime;

            public string GetFileType() => this.file.Extension;

            public Stream OpenRead() => this.file.OpenRead();
        }

        private sealed class FileSystemStorageFolder : IStorageFolder
        {
            private readonly DirectoryInfo folder;
            private readonly string path;

            public FileSystemStorageFolder(DirectoryInfo folder, string path)
            {
                this.folder = folder;
                this.path = path;
            }

            public string GetPath() => this.path;

            public string GetName() => this.folder.Name;

            /// <summary>
            /// Sums every file in all subfolders, so each call walks the whole tree.
            /// </summary>
            public long GetSize() => this.folder.GetFiles("*", SearchOption.AllDirectories).Sum(o => o.Length);

            public DateTime GetLastUpdated() => this.folder.LastWriteTime;
        }
    }
}
