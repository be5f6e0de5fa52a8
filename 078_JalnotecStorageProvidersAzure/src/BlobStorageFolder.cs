/*
 * Presents a blob name prefix within one container as an IStorageFolder. Name and path are derived
 * from the prefix string, and size is computed by walking the container's virtual hierarchy
 * recursively.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Azure.Storage.Blobs;
using Jalnotec.Core.Plugins.StorageProvider;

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
            string path = GetPath();
            // Example: prefix "docs/img/" trims to "docs/img", and the text after the last slash
            // gives "img". With no slash, LastIndexOf returns -1, so the whole path is returned.
            return path.Substring(path.LastIndexOf('/') + 1);
        }

        public string GetPath()
        {
            return this.prefix.Trim('/');
        }

        public long GetSize()
        {
            return GetDirectorySize(this.prefix);
        }

        public DateTime GetLastUpdated()
        {
            return DateTime.MinValue;
        }

        private long GetDirectorySize(string prefix)
        {
            long totalSize = 0;
            // Listing with delimiter "/" returns the blobs directly under the prefix plus one
            // prefix entry per sub-folder, and the loop recurses into each of those entries.
            var contents = this.containerClient.GetBlobsByHierarchy(prefix: prefix, delimiter: "/").ToList();

            foreach (var item in contents)
            {
                if (item.IsBlob)
                {
                    totalSize += item.Blob.Properties.ContentLength.GetValueOrDefault();
                }
                else
                {
                    totalSize += GetDirectorySize(item.Prefix);
                }
            }

            return totalSize;
        }
    }
}
