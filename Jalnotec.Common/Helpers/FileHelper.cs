namespace Jalnotec.Common.Helpers
{
	using System;
	using System.IO;
	using System.Security.Cryptography;

	public class FileHelper
	{
		public static FileHelper Current { get; } = new FileHelper();

		/// <summary>
		/// The MD5 of the file as hex, used as a cache-busting version on resource URLs; a file
		/// that is not there gives an empty string.
		/// </summary>
		public virtual string GenerateChecksum(string filePath)
		{
			return File.Exists(filePath) ? this.GenerateChecksum(File.OpenRead(filePath)) : string.Empty;
		}

		/// <summary>
		/// Reads the stream to its end and closes it.
		/// </summary>
		public virtual string GenerateChecksum(Stream stream)
		{
			if (stream == null)
			{
				return string.Empty;
			}

			using (stream)
			using (var md5 = MD5.Create())
			{
				return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", string.Empty).ToLowerInvariant();
			}
		}

		/// <summary>
		/// Deletes the folder and everything in it, clearing the read-only flags (as git leaves on
		/// its object files) that would make Directory.Delete fail.
		/// </summary>
		public virtual void DeleteDirectoryWithReadonlyFlags(string path)
		{
			if (!Directory.Exists(path))
			{
				return;
			}

			foreach (var file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
			{
				File.SetAttributes(file, FileAttributes.Normal);
			}

			Directory.Delete(path, true);
		}
	}
}
