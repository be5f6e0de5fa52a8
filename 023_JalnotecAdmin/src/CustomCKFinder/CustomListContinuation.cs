/*
 * Carries a folder path as the paging token for both file and folder listings.
 */
using CKSource.FileSystem;

namespace Jalnotec.Admin.CustomCKFinder
{
    public class CustomListContinuation : IFolderListContinuation, IFileListContinuation
    {
        public CustomListContinuation(string path)
        {
            this.Path = path;
        }

        public string Path { get; }
    }
}
