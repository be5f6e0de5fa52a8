/*
 * Adapts an application storage file to CKFinder's file entry, filling in the name, size, update
 * date and a MIME type guessed from the file name's extension up front.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using CKSource.FileSystem;
using Jalnotec.Core.Plugins.StorageProvider;

namespace Jalnotec.Admin.CustomCKFinder
{
    public class CustomFileInfo : FileInfo
    {
        public CustomFileInfo(IStorageFile storageFile)
            : base(storageFile.GetName())
        {
            Size = storageFile.GetSize();
            UpdateDate = storageFile.GetLastUpdated();
            MimeType = MimeMapping.GetMimeMapping(Name);
        }

        /// <summary>
        /// Nothing remains to load, since the constructor already set every field.
        /// </summary>
        protected override Task LoadAsync(CancellationToken cancellationToken)
        {
            return Task.FromResult(true);
        }
    }
}
