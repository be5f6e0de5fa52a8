// Stand-in for the unserved Microsoft.AspNet.Web.Optimization package (assembly
// System.Web.Optimization): bundles of script or style files that are registered under a virtual
// path, rendered as one tag for the bundle (optimizations on) or one tag for each file, and served
// joined and transformed by BundleModule; files that don't exist are left out. CSS minification is
// handed to NUglify.
[assembly: System.Web.PreApplicationStartMethod(typeof(System.Web.Optimization.BundleModule), nameof(System.Web.Optimization.BundleModule.Start))]

namespace System.Web.Optimization
{
	using System.Collections;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Web.Hosting;

	public static class BundleTable
	{
		public static bool EnableOptimizations { get; set; }

		public static BundleCollection Bundles { get; } = new BundleCollection();
	}

	public class BundleCollection : IEnumerable<Bundle>
	{
		private readonly List<Bundle> bundles = new List<Bundle>();

		public void Add(Bundle bundle)
		{
			lock (this.bundles)
			{
				this.bundles.Add(bundle);
			}
		}

		public bool Remove(Bundle bundle)
		{
			lock (this.bundles)
			{
				return this.bundles.Remove(bundle);
			}
		}

		/// <summary>
		/// The bundle registered under the virtual path (case ignored), or null.
		/// </summary>
		public Bundle GetBundleFor(string bundleVirtualPath)
		{
			return this.GetRegisteredBundles().FirstOrDefault(o => string.Equals(o.Path, bundleVirtualPath, StringComparison.OrdinalIgnoreCase));
		}

		public IReadOnlyList<Bundle> GetRegisteredBundles()
		{
			lock (this.bundles)
			{
				return this.bundles.ToList();
			}
		}

		public string ResolveBundleUrl(string bundleVirtualPath)
		{
			return VirtualPathUtility.ToAbsolute(bundleVirtualPath);
		}

		public IEnumerator<Bundle> GetEnumerator()
		{
			return this.GetRegisteredBundles().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}
	}

	public class Bundle
	{
		private readonly List<Func<IEnumerable<string>>> includes = new List<Func<IEnumerable<string>>>();

		public Bundle(string virtualPath, string contentType)
		{
			this.Path = virtualPath;
			this.ContentType = contentType;
		}

		public string Path { get; }

		public string ContentType { get; }

		public IBundleOrderer Orderer { get; set; }

		public IList<IBundleTransform> Transforms { get; } = new List<IBundleTransform>();

		public Bundle Include(params string[] virtualPaths)
		{
			this.includes.Add(() => virtualPaths);
			return this;
		}

		/// <summary>
		/// Includes the files of a folder that match a search pattern such as "*.js", looked up when the bundle is built.
		/// </summary>
		public Bundle IncludeDirectory(string directoryVirtualPath, string searchPattern, bool searchSubdirectories)
		{
			var extension = searchPattern.TrimStart('*');
			this.includes.Add(() => FilesOf(HostingEnvironment.VirtualPathProvider.GetDirectory(directoryVirtualPath), extension, searchSubdirectories));
			return this;
		}

		public IEnumerable<BundleFile> EnumerateFiles(BundleContext context)
		{
			var files = this.includes.SelectMany(o => o()).Distinct(StringComparer.OrdinalIgnoreCase)
				.Where(o => HostingEnvironment.VirtualPathProvider.FileExists(o))
				.Select(o => new BundleFile(o, HostingEnvironment.VirtualPathProvider.GetFile(o))).ToList();
			return this.Orderer == null ? files : this.Orderer.OrderFiles(context, files);
		}

		/// <summary>
		/// Joins the files' contents, one line break before each, then runs the transforms in order.
		/// </summary>
		public BundleResponse GenerateBundleResponse(BundleContext context)
		{
			var files = this.EnumerateFiles(context).ToList();
			var content = new StringBuilder();
			foreach (var file in files)
			{
				using (var reader = new StreamReader(file.VirtualFile.Open()))
				{
					content.Append("\r\n").Append(reader.ReadToEnd());
				}
			}

			var response = new BundleResponse { Content = content.ToString(), ContentType = this.ContentType, Files = files };
			foreach (var transform in this.Transforms)
			{
				transform.Process(context, response);
			}

			return response;
		}

		private static IEnumerable<string> FilesOf(VirtualDirectory directory, string extension, bool searchSubdirectories)
		{
			foreach (VirtualFile file in directory.Files)
			{
				if (file.VirtualPath.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
				{
					yield return file.VirtualPath;
				}
			}

			if (searchSubdirectories)
			{
				foreach (VirtualDirectory child in directory.Directories)
				{
					foreach (var path in FilesOf(child, extension, true))
					{
						yield return path;
					}
				}
			}
		}
	}

	/// <summary>
	/// Lists what a registered bundle holds.
	/// </summary>
	public class BundleResolver
	{
		private readonly BundleCollection bundles;

		public BundleResolver(BundleCollection bundles)
		{
			this.bundles = bundles;
		}

		/// <summary>
		/// The virtual paths of the existing files in the bundle at the path; throws when there are none.
		/// </summary>
		public IEnumerable<string> GetBundleContents(string virtualPath)
		{
			var context = HttpContext.Current == null ? null : new HttpContextWrapper(HttpContext.Current);
			var files = this.bundles.GetBundleFor(virtualPath)?.EnumerateFiles(new BundleContext(context, this.bundles, virtualPath)).Select(o => o.IncludedVirtualPath).ToList();
			if (files == null || files.Count == 0)
			{
				throw new InvalidOperationException("There was no content found for the path " + virtualPath + ".");
			}

			return files;
		}
	}

	public class ScriptBundle : Bundle
	{
		public ScriptBundle(string virtualPath)
			: base(virtualPath, "text/javascript")
		{
		}
	}

	public class StyleBundle : Bundle
	{
		public StyleBundle(string virtualPath)
			: base(virtualPath, "text/css")
		{
		}
	}

	public class BundleFile
	{
		public BundleFile(string includedVirtualPath, VirtualFile virtualFile)
		{
			this.IncludedVirtualPath = includedVirtualPath;
			this.VirtualFile = virtualFile;
		}

		public string IncludedVirtualPath { get; }

		public VirtualFile VirtualFile { get; }
	}

	public class BundleContext
	{
		public BundleContext(HttpContextBase context, BundleCollection collection, string bundleVirtualPath)
		{
			this.HttpContext = context;
			this.BundleCollection = collection;
			this.BundleVirtualPath = bundleVirtualPath;
		}

		public HttpContextBase HttpContext { get; }

		public BundleCollection BundleCollection { get; }

		public string BundleVirtualPath { get; }
	}

	public class BundleResponse
	{
		public string Content { get; set; }

		public string ContentType { get; set; }

		public IEnumerable<BundleFile> Files { get; set; }
	}

	public interface IBundleTransform
	{
		void Process(BundleContext context, BundleResponse response);
	}

	public interface IBundleOrderer
	{
		IEnumerable<BundleFile> OrderFiles(BundleContext context, IEnumerable<BundleFile> files);
	}

	/// <summary>
	/// Minifies the joined CSS; content that NUglify finds errors in is left as it is.
	/// </summary>
	public class CssMinify : IBundleTransform
	{
		public void Process(BundleContext context, BundleResponse response)
		{
			var result = NUglify.Uglify.Css(response.Content);
			if (!result.HasErrors)
			{
				response.Content = result.Code;
			}
		}
	}

	public static class Scripts
	{
		public static IHtmlString Render(params string[] paths)
		{
			return Tags.Render(paths, "<script src=\"{0}\"></script>");
		}
	}

	public static class Styles
	{
		public static IHtmlString Render(params string[] paths)
		{
			return Tags.Render(paths, "<link href=\"{0}\" rel=\"stylesheet\"/>");
		}
	}

	internal static class Tags
	{
		/// <summary>
		/// One tag for a bundle when optimizations are on, else one for each of its files; a path
		/// that is no bundle gets a tag of its own.
		/// </summary>
		internal static IHtmlString Render(string[] paths, string format)
		{
			var html = new StringBuilder();
			foreach (var path in paths)
			{
				var bundle = BundleTable.Bundles.GetBundleFor(path);
				var urls = bundle == null ? new[] { VirtualPathUtility.ToAbsolute(path) }
					: BundleTable.EnableOptimizations ? new[] { BundleTable.Bundles.ResolveBundleUrl(path) }
					: bundle.EnumerateFiles(new BundleContext(new HttpContextWrapper(HttpContext.Current), BundleTable.Bundles, path)).Select(o => VirtualPathUtility.ToAbsolute(o.IncludedVirtualPath)).ToArray();
				foreach (var url in urls)
				{
					html.AppendFormat(format, HttpUtility.HtmlAttributeEncode(url)).Append("\r\n");
				}
			}

			return new HtmlString(html.ToString());
		}
	}

	/// <summary>
	/// Answers requests for a registered bundle's path with the bundle's joined content.
	/// </summary>
	public class BundleModule : IHttpModule
	{
		public static void Start()
		{
			HttpApplication.RegisterModule(typeof(BundleModule));
		}

		public void Init(HttpApplication application)
		{
			application.PostResolveRequestCache += (sender, e) =>
			{
				var context = new HttpContextWrapper(((HttpApplication)sender).Context);
				var bundle = BundleTable.Bundles.GetBundleFor(context.Request.AppRelativeCurrentExecutionFilePath);
				if (bundle == null)
				{
					return;
				}

				var response = bundle.GenerateBundleResponse(new BundleContext(context, BundleTable.Bundles, bundle.Path));
				context.Response.ContentType = response.ContentType;
				context.Response.Write(response.Content);
				((HttpApplication)sender).CompleteRequest();
			};
		}

		public void Dispose()
		{
		}
	}
}
