/*
 * Caches generated files under case-insensitive keys: a caller Adds content through a writer
 * callback and later opens it by key. DiskFileCache writes files under a root directory and
 * remembers each key's local path. MemoryFileCache keeps the bytes in memory. For keys never
 * added, OpenStream returns Stream.Null instead of throwing, and only the disk cache reports a
 * local path.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using System.Collections.Concurrent;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;

    internal abstract class FileCache
    {
        public abstract void Add(string key, DateTime lastUpdated, Action<Stream> fileWriter);

        public abstract Stream OpenStream(string key);

        public abstract void Clear();

        public virtual string GetLocalPath(string key)
        {
            return null;
        }
    }

    internal class DiskFileCache : FileCache
    {
        private readonly string rootPath;
        /// <summary>
        /// Maps each key to its resolved file path. Keys missing from this map are treated as
        /// absent even if the file exists on disk.
        /// </summary>
        private readonly ConcurrentDictionary<string, string> localPaths;

        public DiskFileCache(string rootPath)
        {
            this.rootPath = rootPath;
            this.localPaths = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A path already known for the key is reused; otherwise it is resolved under the root,
        /// which also checks that it stays inside the root.
        /// </summary>
        public override void Add(string key, DateTime lastUpdated, Action<Stream> fileWriter)
        {
            if (!this.localPaths.TryGetValue(key, out var localPath))
            {
                localPath = CombinePaths(this.rootPath, key);
            }

            var file = new FileInfo(localPath);

            // A file at least as new as lastUpdated is kept. For example, a file stamped 10:00 is
            // kept on Add(…, 10:00) but rewritten on Add(…, 10:05).
            if (file.Exists && file.LastWriteTime >= lastUpdated)
            {
                // Registers files that are already on disk, for example after Clear or a new
                // instance, so OpenStream finds them without rewriting.
                this.localPaths.TryAdd(key, localPath);
                return;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(localPath));

            using (var stream = file.Create())
            {
                fileWriter(stream);
            }

            // The write time is stamped with the caller's timestamp, not the current time, so a
            // later Add with the same lastUpdated skips the rewrite.
            file.LastWriteTime = lastUpdated;
            this.localPaths.TryAdd(key, localPath);
        }

        public override string GetLocalPath(string key)
        {
            if (!this.localPaths.TryGetValue(key, out var localPath))
            {
                return null;
            }

            return localPath;
        }

        public override Stream OpenStream(string key)
        {
            var localPath = this.GetLocalPath(key);
            if (localPath == null)
            {
                return Stream.Null;
            }

            return System.IO.File.OpenRead(localPath);
        }

        public override void Clear()
        {
            // Only the key-to-path map is emptied. Files stay on disk and are picked up again by
            // the next Add whose timestamp they satisfy.
            this.localPaths.Clear();
        }

        /// <summary>
        /// The root must end in a separator for Uri to treat it as a directory; otherwise its last
        /// segment would be replaced when combining. Leading "~" and "/" are trimmed, so
        /// "~/css/a.css" becomes the relative "css/a.css".
        /// </summary>
        private static string CombinePaths(string rootPath, string virtualPath)
        {
            if (!rootPath.EndsWith(Path.DirectorySeparatorChar.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal))
            {
                rootPath += Path.DirectorySeparatorChar;
            }

            virtualPath = virtualPath.TrimStart('~', '/');

            var parentUri = new Uri(rootPath, UriKind.Absolute);
            var childUri = new Uri(virtualPath, UriKind.Relative);

            var combinedUri = new Uri(parentUri, childUri);
            // Rejects keys such as "../x" that resolve outside the root directory.
            if (!parentUri.IsBaseOf(combinedUri))
            {
                throw new ArgumentOutOfRangeException(virtualPath, string.Format(CultureInfo.InvariantCulture, "Virtual path '{0}' can't be outside of root '{1}'", virtualPath, rootPath));
            }

            return combinedUri.LocalPath;
        }
    }

    internal class MemoryFileCache : FileCache
    {
        private readonly ConcurrentDictionary<string, byte[]> fileData = new ConcurrentDictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        public override void Add(string key, DateTime lastUpdated, Action<Stream> fileWriter)
        {
            // The writer runs only when the key is absent, and lastUpdated is ignored. An existing
            // entry therefore stays until Clear.
            this.fileData.GetOrAdd(key, _ =>
            {
                using (var stream = new MemoryStream())
                {
                    fileWriter(stream);

                    return stream.ToArray();
                }
            });
        }

        public override Stream OpenStream(string key)
        {
            if (!this.fileData.TryGetValue(key, out var data))
            {
                return Stream.Null;
            }

            // Each call wraps the cached array in a new stream with its own position, so
            // concurrent readers do not share a read offset.
            return new MemoryStream(data);
        }

        public override void Clear()
        {
            this.fileData.Clear();
        }

        [SuppressMessage("ReSharper", "UnusedMember.Local", Justification = "Keeping this method even though not used.")]
        internal bool Contains(string key)
        {
            return this.fileData.ContainsKey(key);
        }
    }
}
