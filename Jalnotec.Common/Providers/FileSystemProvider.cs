/*
 * Wraps System.IO file and directory calls in virtual members of one shared instance, Current,
 * which passes each call straight through unchanged.
 */
namespace Jalnotec.Common.Providers
{
	using System.Collections.Generic;
	using System.IO;

	/// <summary>
	/// The file system the theme parser reads theme sources through.
	/// </summary>
	public class FileSystemProvider
	{
		public static FileSystemProvider Current { get; } = new FileSystemProvider();

		public virtual bool FileExists(string path) => File.Exists(path);

		public virtual bool DirectoryExists(string path) => Directory.Exists(path);

		public virtual string ReadAllText(string path) => File.ReadAllText(path);

		public virtual IEnumerable<string> EnumerateFiles(string path, string searchPattern, SearchOption searchOption) => Directory.EnumerateFiles(path, searchPattern, searchOption);
	}
}
