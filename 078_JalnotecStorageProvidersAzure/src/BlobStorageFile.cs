/*
 * Adapts one Azure BlobClient to IStorageFile: path, name and extension come from the blob name,
 * while size and modified time come from properties fetched on each call.
 */
using System;
using System.IO;

using Azure.Storage.Blobs;
using Jalnotec.Core.Plugins.StorageProvider;

namespace Jalnotec.StorageProviders.Azure
{
    public class BlobStorageFile : IStorageFile
    {
        private readonly BlobClient blob;

        public BlobStorageFile(BlobClient blob)
        {
            this.blob = blob;
        }

        public virtual string GetPath()
        {
            return blob.Name;
        }

        public virtual string GetName() => Path.GetFileName(GetPath());

        public virtual long GetSize() => blob.GetProperties().Value.ContentLength;

        public virtual DateTime GetLastUpdated() => blob.GetProperties().Value.LastModified.DateTime;

        public virtual string GetFileType() => Path.GetExtension(GetPath());

        public virtual Stream OpenRead() => blob.OpenRead();

        /// <summary>
        /// OpenWrite and CreateFile both open with overwrite true, so either one replaces any
        /// existing blob content.
        /// </summary>
        public virtual Stream OpenWrite() => blob.OpenWrite(true);

        public virtual Stream CreateFile() => blob.OpenWrite(true);
    }
}
