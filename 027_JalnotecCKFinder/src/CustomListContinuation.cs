/*
 * Carries a folder path that CustomStorage's continuation-based listing overloads list from.
 */
using CKSource.FileSystem;

namespace Jalnotec.CKFinder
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
