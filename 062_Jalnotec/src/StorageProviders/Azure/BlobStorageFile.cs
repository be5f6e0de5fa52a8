/*
 * Exposes one Azure blob through IStorageFile: path, name and extension come from the blob name,
 * while size and timestamp come from blob properties.
 */
using System;
using System.IO;
using Jalnotec.Core.Plugins.StorageProvider;
using Azure.Storage.Blobs;

namespace Jalnotec.StorageProviders.Azure
{
    public class BlobStorageFile : IStorageFile
    {
        private readonly BlobClient blob;

        public BlobStorageFile(BlobClient blob)
        {
            this.blob = blob;
        }

        public virtual string GetPath() => this.blob.Name;

        public virtual string GetName() => Path.GetFileName(this.GetPath());

        /// <summary>
        /// Each call fetches the blob properties from the service again, so size and last-updated
        /// may come from separate requests.
        /// </summary>
        public virtual long GetSize() => this.blob.GetProperties().Value.ContentLength;

        public virtual DateTime GetLastUpdated() => this.blob.GetProperties().Value.LastModified.DateTime;

        public virtual string GetFileType() => Path.GetExtension(this.GetPath());

        public virtual Stream OpenRead() => this.blob.OpenRead();

        /// <summary>
        /// Passing true overwrites any existing blob, so OpenWrite and CreateFile behave the same.
        /// </summary>
        public virtual Stream OpenWrite() => this.blob.OpenWrite(true);

        public virtual Stream CreateFile() => this.blob.OpenWrite(true);
    }
}
