/*
 * Implements CKFinder's file-system interface on top of an IUserFilesStorageProvider taken from
 * the dependency locator. Each operation converts the connector's slash path with ModifyPath and
 * runs the synchronous provider call on the thread pool through Task.Run. WrapWithLogging logs any
 * failure and rethrows it, so the returned task faults. Folder listings drop thumbnail folders,
 * and the path-based listings pass no continuation. Only GetUrlAsync builds its result without the
 * provider.
 */
using CKSource.FileSystem;
using Jalnotec.Core.Plugins.StorageProvider;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Jalnotec.CKFinder
{
	public class CustomStorage : IFileSystem
	{
		protected readonly IUserFilesStorageProvider UserFilesStorageProvider;
		/// <summary>
		/// Matched by exact, case-sensitive name against each listed folder's name, so "_Thumbs"
		/// would still be shown.
		/// </summary>
		protected readonly string[] HiddenFolders = new string[] { "__thumbs", "_thumbs" };

		public CustomStorage()
		{
			// The provider is resolved once, so the dependency locator must be configured before
			// this storage is constructed.
			this.UserFilesStorageProvider = Common.Dependencies.DependencyLocator.Current.GetInstance<IUserFilesStorageProvider>();
		}

		public Task CreateFolderAsync(string path, CancellationToken cancellationToken)
		{
			// The token only stops the task from starting if it is already cancelled; a provider
			// call that has begun runs to completion.
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.CreateFolderAsync),
					() => this.UserFilesStorageProvider.CreateFolder(this.ModifyPath(path))), cancellationToken);
		}

		public Task DeleteFileAsync(string path, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.DeleteFileAsync),
					() => this.UserFilesStorageProvider.DeleteFile(this.ModifyPath(path))), cancellationToken);
		}

		public Task DeleteFolderAsync(string path, CancellationToken cancellationToken)
		{
			return this.DeleteFolderAsync(this.ModifyPath(path), (total, current) => { }, cancellationToken);
		}

		public Task DeleteFolderAsync(string path, Action<int, int> progressAction, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.DeleteFolderAsync),
					() => this.UserFilesStorageProvider.DeleteFolder(this.ModifyPath(path))), cancellationToken);
		}

		public Task MoveFileAsync(string srcPath, string destPath, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.MoveFileAsync),
					() => this.UserFilesStorageProvider.RenameFile(this.ModifyPath(srcPath), this.ModifyPath(destPath))), cancellationToken);
		}

		public Task MoveFolderAsync(string srcPath, string destPath, CancellationToken cancellationToken)
		{
			return this.MoveFolderAsync(srcPath, destPath, (total, current) => { }, cancellationToken);
		}

		public Task MoveFolderAsync(string srcPath, string destPath, Action<int, int> progressAction, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.MoveFolderAsync),
					() => this.UserFilesStorageProvider.RenameFolder(this.ModifyPath(srcPath), this.ModifyPath(destPath))), cancellationToken);
		}

		public Task CopyFileAsync(string srcPath, string destPath, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.CopyFileAsync),
					() => this.UserFilesStorageProvider.CopyFile(this.ModifyPath(srcPath), this.ModifyPath(destPath), true)), cancellationToken);
		}

		public Task<bool> FileExistsAsync(string path, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.FileExistsAsync),
					() =>
					{
						return this.UserFilesStorageProvider.FileExists(this.ModifyPath(path));
					}), cancellationToken);
		}

		public Task<bool> FolderExistsAsync(string path, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.FolderExistsAsync),
					() =>
					{
						return this.UserFilesStorageProvider.FolderExists(this.ModifyPath(path));
					}), cancellationToken);
		}

		public Task WriteAsync(Stream fileStream, string path, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.WriteAsync),
					() => this.UserFilesStorageProvider.SaveStream(this.ModifyPath(path), fileStream, true)), cancellationToken);
		}

		public Task<Stream> ReadAsync(string path, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.ReadAsync),
					() =>
					{
						// The stream opened here is handed back open; the caller must dispose it.
						return this.UserFilesStorageProvider.GetFile(this.ModifyPath(path)).OpenRead();
					}), cancellationToken);
		}

		public Task<FolderListResult> GetFolderInfosAsync(string path, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.GetFolderInfosAsync),
					() =>
					{
						// Only the folder name is passed to CKFinder; the Where clause removes
						// thumbnail folders before they are turned into FolderInfo items.
						var folders = this.UserFilesStorageProvider.ListFolders(this.ModifyPath(path))
						.Where(f => !this.HiddenFolders.Contains(f.GetName()))
						.Select(f => new CKSource.FileSystem.FolderInfo(f.GetName()))
						.ToList();

						var result = new FolderListResult(folders, null);

						return result;
					}), cancellationToken);
		}

		public Task<FolderListResult> GetFolderInfosAsync(IFolderListContinuation folderListContinuation, CancellationToken cancellationToken)
		{
			// The type check runs before Task.Run, so a wrong continuation type throws
			// ArgumentException directly to the caller instead of faulting the task.
			if (!(folderListContinuation is CustomListContinuation listOptions))
			{
				throw new ArgumentException("fileListContinuation is invalid");
			}
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.GetFolderInfosAsync),
					() =>
					{
						var folders = this.UserFilesStorageProvider.ListFolders(this.ModifyPath(listOptions.Path))
						.Where(f => !this.HiddenFolders.Contains(f.GetName()))
						.Select(f => new CKSource.FileSystem.FolderInfo(f.GetName()))
						.ToList();

						var result = new FolderListResult(folders, null);

						return result;
					}), cancellationToken);
		}

		public Task<FileListResult> GetFileInfosAsync(string path, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.GetFileInfosAsync),
					() =>
					{
						var files = this.UserFilesStorageProvider.ListFiles(this.ModifyPath(path))
						.Select(f => new CustomFileInfo(f))
						.ToList();

						var result = new FileListResult(files, null);

						return result;
					}), cancellationToken);
		}

		public Task<FileListResult> GetFileInfosAsync(IFileListContinuation fileListContinuation, CancellationToken cancellationToken)
		{
			if (!(fileListContinuation is CustomListContinuation listOptions))
			{
				throw new ArgumentException("fileListContinuation is invalid");
			}
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.GetFileInfosAsync),
					() =>
					{
						var files = this.UserFilesStorageProvider.ListFiles(this.ModifyPath(listOptions.Path))
						.Select(f => new CustomFileInfo(f))
						.ToList();

						var result = new FileListResult(files, listOptions);

						return result;
					}), cancellationToken);
		}

		public Task<FolderInfo> GetFolderInfoAsync(string path, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging(
					nameof(this.GetFolderInfoAsync),
					() =>
					{
						return new FolderInfo(this.UserFilesStorageProvider.GetFile(this.ModifyPath(path)).GetName());
					}), cancellationToken);
		}

		public Task<CKSource.FileSystem.FileInfo> GetFileInfoAsync(string path, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				this.WrapWithLogging<CKSource.FileSystem.FileInfo>(
					nameof(this.GetFileInfoAsync),
					() =>
					{
						return new CustomFileInfo(
							this.UserFilesStorageProvider.GetFile(this.ModifyPath(path)));
					}), cancellationToken);
		}

		public Task<string> GetUrlAsync(string path, CancellationToken cancellationToken)
		{
			return Task.Run(() =>
				 this.WrapWithLogging(
					 nameof(this.GetUrlAsync),
					 () =>
					 {
						 // The URL is built without the provider. For example, "/images/a.png"
						 // loses its leading slash and becomes "/UserFiles/images/a.png"; platform
						 // separators are turned into "/" first.
						 return "/UserFiles/" + path.Replace(System.IO.Path.DirectorySeparatorChar, '/').TrimStart('/');
					 }), cancellationToken);
		}

		/// <summary>
		/// The log message names the failing operation. The bare throw rethrows the same exception
		/// with its stack trace, so the Task.Run task faults with it.
		/// </summary>
		private T WrapWithLogging<T>(string methodName, Func<T> func)
		{
			try
			{
				return func();
			}
			catch (Exception ex)
			{
				Common.Logging.LogHelper.For(this).Error($"CKFinder failed in {methodName} with the following exception (see elmah for more details) {ex.Message}", ex);
				throw;
			}
		}

		/// <summary>
		/// This is the counterpart for operations without a result, chosen when the lambda returns
		/// nothing.
		/// </summary>
		private void WrapWithLogging(string methodName, Action action)
		{
			try
			{
				action();
			}
			catch (Exception ex)
			{
				Common.Logging.LogHelper.For(this).Error($"CKFinder failed in {methodName} with the following exception (see elmah for more details) {ex.Message}", ex);
				throw;
			}
		}

		/// <summary>
		/// Turns a connector path into the provider form by stripping leading slashes and swapping
		/// "/" for "\". For example, "/docs/a/b.pdf" becomes "docs\a\b.pdf"; a null path throws
		/// inside the wrapped call and is logged there.
		/// </summary>
		private string ModifyPath(string path)
		{
			return path.TrimStart('/').Replace("/", @"\");
		}
	}
}
