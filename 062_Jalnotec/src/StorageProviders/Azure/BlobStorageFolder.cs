/*
 * Treats a name prefix in an Azure blob container as a folder. Its size is found by walking the
 * container hierarchy under that prefix, and it has no last-updated time.
 */
using System;
using Jalnotec.Core.Plugins.StorageProvider;
using Azure.Storage.Blobs;

namespace Jalnotec.StorageProviders.Azure
{
    public class BlobStorageFolder : IStorageFolder
    {
        private readonly string prefix;

        private readonly BlobContainerClient containerClient;

        public BlobStorageFolder(string prefix, BlobContainerClient containerClient)
        {
            this.prefix = prefix;
            this.containerClient = containerClient;
        }

        public string GetName()
        {
            string path = this.GetPath();
            // The path is trimmed first, so "a/b/" gives "b"; with no slash, LastIndexOf returns
            // -1 and the whole path is returned.
            return path.Substring(path.LastIndexOf('/') + 1);
        }

        public string GetPath() => this.prefix.Trim('/');

        public long GetSize() => this.GetDirectorySize(this.prefix);

        public DateTime GetLastUpdated() => DateTime.MinValue;

        private long GetDirectorySize(string prefix)
        {
            long size = 0;

            // With "/" as delimiter, each level lists its direct blobs plus one prefix entry per
            // subfolder, which is recursed into; a missing content length counts as 0.
            foreach (var item in this.containerClient.GetBlobsByHierarchy(prefix: prefix, delimiter: "/"))
            {
                if (item.IsBlob)
                {
                    size += item.Blob.Properties.ContentLength.GetValueOrDefault();
                }
                else
                {
                    size += this.GetDirectorySize(item.Prefix);
                }
            }

            return size;
        }
    }
}
