// Stand-in for the file manager kit's file system contract (CKFinder, a commercial kit, not served):
// the backend interface that the program's storages implement, and the file and folder entries and
// listings they hand back. Only the members the program calls.
namespace CKSource.FileSystem
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;

	public interface IFolderListContinuation
	{
	}

	public interface IFileListContinuation
	{
	}

	public interface IFileSystem
	{
		Task CreateFolderAsync(string path, CancellationToken cancellationToken);

		Task DeleteFileAsync(string path, CancellationToken cancellationToken);

		Task DeleteFolderAsync(string path, CancellationToken cancellationToken);

		Task DeleteFolderAsync(string path, Action<int, int> progressAction, CancellationToken cancellationToken);

		Task MoveFileAsync(string srcPath, string destPath, CancellationToken cancellationToken);

		Task MoveFolderAsync(string srcPath, string destPath, CancellationToken cancellationToken);

		Task MoveFolderAsync(string srcPath, string destPath, Action<int, int> progressAction, CancellationToken cancellationToken);

		Task CopyFileAsync(string srcPath, string destPath, CancellationToken cancellationToken);

		Task<bool> FileExistsAsync(string path, CancellationToken cancellationToken);

		Task<bool> FolderExistsAsync(string path, CancellationToken cancellationToken);

		Task WriteAsync(Stream fileStream, string path, CancellationToken cancellationToken);

		Task<Stream> ReadAsync(string path, CancellationToken cancellationToken);

		Task<FolderListResult> GetFolderInfosAsync(string path, CancellationToken cancellationToken);

		Task<FolderListResult> GetFolderInfosAsync(IFolderListContinuation folderListContinuation, CancellationToken cancellationToken);

		Task<FileListResult> GetFileInfosAsync(string path, CancellationToken cancellationToken);

		Task<FileListResult> GetFileInfosAsync(IFileListContinuation fileListContinuation, CancellationToken cancellationToken);

		Task<FolderInfo> GetFolderInfoAsync(string path, CancellationToken cancellationToken);

		Task<FileInfo> GetFileInfoAsync(string path, CancellationToken cancellationToken);

		Task<string> GetUrlAsync(string path, CancellationToken cancellationToken);
	}

	/// <summary>A file of a listing; details a backend reads later come in through LoadAsync.</summary>
	public abstract class FileInfo
	{
		protected FileInfo(string name)
		{
			this.Name = name;
		}

		public string Name { get; }

		public long Size { get; set; }

		public DateTime UpdateDate { get; set; }

		public string MimeType { get; set; }

		public Task EnsureLoadedAsync(CancellationToken cancellationToken) => this.LoadAsync(cancellationToken);

		protected abstract Task LoadAsync(CancellationToken cancellationToken);
	}

	public class FolderInfo
	{
		public FolderInfo(string name)
		{
			this.Name = name;
		}

		public string Name { get; }
	}

	public class FolderListResult
	{
		public FolderListResult(IEnumerable<FolderInfo> folders, IFolderListContinuation folderListContinuation)
		{
			this.Folders = folders.ToList();
			this.FolderListContinuation = folderListContinuation;
		}

		public IList<FolderInfo> Folders { get; }

		public IFolderListContinuation FolderListContinuation { get; }
	}

	public class FileListResult
	{
		public FileListResult(IEnumerable<FileInfo> files, IFileListContinuation fileListContinuation)
		{
			this.Files = files.ToList();
			this.FileListContinuation = fileListContinuation;
		}

		public IList<FileInfo> Files { get; }

		public IFileListContinuation FileListContinuation { get; }
	}

	/// <summary>Paths of the file system: '/' separated, whatever the machine's separator.</summary>
	public static class Path
	{
		public static string GetFileName(string path) => path.Substring(path.LastIndexOf('/') + 1);
	}
}
