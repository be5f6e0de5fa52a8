namespace Jalnotec.Common.Providers
{
	using System;
	using System.IO;
	using System.Web.Hosting;

	/// <summary>
	/// Maps a virtual path ("~/Themes/...") to a file path: through the web host when there is
	/// one, else under the application's base directory.
	/// </summary>
	public class PathProvider
	{
		public static PathProvider Current { get; } = new PathProvider();

		public virtual string MapPath(string virtualPath)
		{
			if (HostingEnvironment.IsHosted)
			{
				return HostingEnvironment.MapPath(virtualPath);
			}

			var relativePath = virtualPath.TrimStart('~').TrimStart('/', '\\').Replace('/', Path.DirectorySeparatorChar);
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath);
		}
	}
}
