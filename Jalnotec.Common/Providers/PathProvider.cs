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
			// Mono's host maps nothing outside a request; the site's folder is the application base.
			var mappedPath = HostingEnvironment.IsHosted ? HostingEnvironment.MapPath(virtualPath) : null;
			if (mappedPath != null)
			{
				return mappedPath;
			}

			var relativePath = virtualPath.TrimStart('~').TrimStart('/', '\\').Replace('/', Path.DirectorySeparatorChar);
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, relativePath);
		}
	}
}
