/*
 * Builds a CKFinder file entry from a storage file: name, size and last update come from the file,
 * and the MIME type is inferred from the name's extension.
 */
using Jalnotec.Core.Plugins.StorageProvider;
using System.Web;

namespace Jalnotec.CKFinder
{
	public class CustomFileInfo : CKSource.FileSystem.FileInfo
	{
		public CustomFileInfo(IStorageFile storageFile) : base(storageFile.GetName())
		{
			this.Size = storageFile.GetSize();
			this.UpdateDate = storageFile.GetLastUpdated();
			this.MimeType = MimeMapping.GetMimeMapping(this.Name);
		}

		/// <summary>
		/// All fields are already set by the constructor, so loading completes at once.
		/// </summary>
		protected override System.Threading.Tasks.Task LoadAsync(System.Threading.CancellationToken cancellationToken)
		{
			return System.Threading.Tasks.Task.FromResult(true);
		}
	}
}
