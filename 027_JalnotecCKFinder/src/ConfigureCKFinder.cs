/*
 * Registers the CKFinder file-manager connector at startup. It sends connector logging to the
 * console and builds a connector whose per-request callback sets a storage backend, a single
 * UserFiles resource type, access rules and thumbnail sizes. It then mounts the connector under
 * /CKFinder/connector in the OWIN pipeline. The three injected settings objects are kept on the
 * instance and read again inside that callback, so each request sees their current values. The
 * backend name registered in the callback must match the names used by the resource type and the
 * thumbnails.
 */
using CKSource.CKFinder.Connector.Core;
using CKSource.CKFinder.Connector.Core.Acl;
using CKSource.CKFinder.Connector.Core.Authentication;
using CKSource.CKFinder.Connector.Core.Builders;
using CKSource.CKFinder.Connector.Core.ResizedImages;
using CKSource.CKFinder.Connector.Host.Owin;
using CKSource.FileSystem;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Plugins.StorageProviders.Amazon;
using Owin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace Jalnotec.CKFinder
{
	[BootStrapperOrder(30)]
	public class ConfigureCKFinder : IStartupTask
	{
		protected readonly SystemGeneralSettings SystemGeneralSettings;
		protected readonly StorageProviderSettings StorageProviderSettings;
		protected readonly AmazonS3StorageProviderSettings AmazonS3StorageProviderSettings;

		/// <summary>
		/// Settings are only stored here; they are read later, from Run's per-request callback and
		/// from the helper methods it calls.
		/// </summary>
		public ConfigureCKFinder(SystemGeneralSettings systemGeneralSettings, StorageProviderSettings storageProviderSettings, AmazonS3StorageProviderSettings amazonS3StorageProviderSettings)
		{
			this.SystemGeneralSettings = systemGeneralSettings;
			this.StorageProviderSettings = storageProviderSettings;
			this.AmazonS3StorageProviderSettings = amazonS3StorageProviderSettings;
		}

		public void Run(IAppBuilder app, HttpConfiguration config)
		{
			// This is a static, process-wide setting made before the connector is built, so the
			// verbose logging enabled below goes through ConsoleLogger.
			CKSource.CKFinder.Connector.Core.Logs.LoggerManager.LoggerAdapterFactory = new ConsoleLoggerAdapterFactory();
			var builder = new ConnectorBuilder();
			builder
			  .SetLicense("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY")
			  .SetVerboseLogging(true)
			  .SetRequestConfiguration((request, configuration) =>
			  {
				  // The connector calls this callback for each request, so the overwrite flag and
				  // the file-system backend are built anew from the current settings every time.
				  configuration.SetOverwriteOnUpload(SystemGeneralSettings.OverwriteDuplicateMediaManagerFiles);
				  // The name "customStorage" ties this backend to SetBackend on the resource type
				  // and to SetThumbnailBackend; all three strings must stay identical.
				  configuration.AddBackend("customStorage", GetFileSystem());
				  configuration.AddResourceType(
					  "UserFiles",
					  builder =>
					  {
						  // Uploads are limited to the fixed list plus any extensions from
						  // settings; Concat does not remove duplicates such as an extra "pdf".
						  builder
							  .SetLazyLoaded(true)
							  .SetAllowedExtensions(
								  GetAllowedExtensions()
								  .Concat(GetAdditionalExtensions())
								  .ToArray())
							  .SetAllowedHtmlExtensionMatchers(
								  GetAllowedHtmlExtensionMatchers()
							  )
							  .SetBackend("customStorage");
					  });
				  // Denies every permission for every match, so nothing is permitted unless one of
				  // the narrower rules that follow allows it.
				  configuration.AddAclRule(
					  new AclRule(
						  new StringMatcher("*"),
						  new StringMatcher("*"),
						  new StringMatcher("*"),
						  new Dictionary<Permission, PermissionType>
						  {
                                { Permission.All, PermissionType.Deny },
						  }));
				  // This rule gives everyone read-only access to the _system folder.
				  configuration.AddAclRule(
					  new AclRule(
						  new StringMatcher("*"),
						  new StringMatcher("/_system/"),
						  new StringMatcher("*"),
						  new Dictionary<Permission, PermissionType>
						  {
                                { Permission.FolderView, PermissionType.Allow },
								{ Permission.FileView, PermissionType.Allow },
								{ Permission.FileDownload, PermissionType.Allow }
						  }));
				  // This rule and the next both deny FolderView and FolderCreate on /_system/ when
				  // the third matcher equals the given name; they are added after the read-only
				  // grant above.
				  configuration.AddAclRule(
					  new AclRule(
						  new StringMatcher("*"),
						  new StringMatcher("/_system/"),
						  new StringMatcher("BRARETIA_Implementer"),
						  new Dictionary<Permission, PermissionType>
						  {
								{ Permission.FolderView, PermissionType.Deny },
								{ Permission.FolderCreate, PermissionType.Deny }
						  }));
				  configuration.AddAclRule(
					  new AclRule(
						  new StringMatcher("*"),
						  new StringMatcher("/_system/"),
						  new StringMatcher("BRARETIA_System"),
						  new Dictionary<Permission, PermissionType>
						  {
								{ Permission.FolderView, PermissionType.Deny },
								{ Permission.FolderCreate, PermissionType.Deny }
						  }));
				  // This rule allows viewing and downloading files in the _system/DataSet directory.
				  configuration.AddAclRule(
					  new AclRule(
						  new StringMatcher("*"),
						  new StringMatcher("/_system/DataSet/"),
						  new StringMatcher("*"),
						  new Dictionary<Permission, PermissionType>
						  {
                                { Permission.FileView, PermissionType.Allow },
								{ Permission.FileDownload, PermissionType.Allow }
						  }));
				  // Thumbnails are stored through the same backend and generated at three square
				  // bounds, 150, 300 and 500 pixels, each at quality 80.
				  configuration.SetThumbnailBackend("customStorage");
				  configuration.SetThumbnailSizes(new SizeAndQuality[]
				  {
						new SizeAndQuality(150, 150, new ImageQuality(80)),
						new SizeAndQuality(300, 300, new ImageQuality(80)),
						new SizeAndQuality(500, 500, new ImageQuality(80))
				  });
			  })
			  .SetAuthenticator(new CkFinderAuthenticator());
			// See also https://ckeditor.com/docs/ckfinder/ckfinder4/#!/guide/dev_security
			// Set permissions for specific folders and users: https://ckeditor.com/docs/ckfinder/ckfinder4/#!/guide/dev_acl
			// Setting up ACL: https://ckeditor.com/docs/ckfinder/ckfinder4/#!/guide/dev_acl

			var factory = new OwinConnectorFactory();
			var connector = builder.Build(factory);
			// app.Map branches on the path prefix, so only requests under /CKFinder/connector
			// reach the connector middleware.
			app.Map("/CKFinder/connector", innerApp =>
			{
				innerApp.UseConnector(connector);
			});
		}

		/// <summary>
		/// Picks storage by provider name. Only the exact, case-sensitive "AmazonS3" yields
		/// AmazonCustomStorage with "userfiles" and the current HTTP context accessor. Any other
		/// name, including null, falls back to CustomStorage.
		/// </summary>
		private IFileSystem GetFileSystem()
		{
			if (this.StorageProviderSettings.Name == "AmazonS3")
			{
				return new AmazonCustomStorage(this.AmazonS3StorageProviderSettings, "userfiles", DependencyLocator.Current.GetInstance<Jalnotec.Common.HttpUtilities.IHttpContextAccessor>());
			}
			return new CustomStorage();
		}

		/// <summary>
		/// Files with these extensions may contain HTML content; each string becomes an exact
		/// StringMatcher.
		/// </summary>
		private StringMatcher[] GetAllowedHtmlExtensionMatchers()
		{
			return new string[] {
				"eot",
				"html",
				"htm",
				"js",
				"svg",
				"ttf",
				"woff",
				"xml"
			}.Select(o => new StringMatcher(o)).ToArray();
		}

		/// <summary>
		/// The settings value is a comma-separated list. The whole value is trimmed, then each
		/// piece is trimmed and loses its leading dots. For example, " .pdf, docx " becomes
		/// [".pdf", " docx"] and then ["pdf", "docx"]. A blank value returns an empty array.
		/// </summary>
		protected string[] GetAdditionalExtensions()
		{
			var additionalExtensions = this.SystemGeneralSettings.AdditionalCkFinderExtensions;

			if (additionalExtensions.IsBlank())
			{
				return Array.Empty<string>();
			}

			return additionalExtensions.Trim().Split(',').Select(x => x.Trim().TrimStart('.')).ToArray();
		}

		/// <summary>
		/// Base upload whitelist, written without dots to match the form GetAdditionalExtensions
		/// produces.
		/// </summary>
		private string[] GetAllowedExtensions()
		{
			return new string[] {
				"7z",
				"aiff",
				"asf",
				"avi",
				"avif",
				"bmp",
				"csv",
				"doc",
				"docx",
				"fla",
				"flv",
				"gif",
				"gz",
				"gzip",
				"ico",
				"jpeg",
				"jpg",
				"mid",
				"mov",
				"mp3",
				"mp4",
				"mpc",
				"mpeg",
				"mpg",
				"ods",
				"odt",
				"pdf",
				"png",
				"ppt",
				"pptx",
				"pxd",
				"qt",
				"ram",
				"rar",
				"rm",
				"rmi",
				"rmvb",
				"rtf",
				"sdc",
				"sitd",
				"swf",
				"sxc",
				"sxw",
				"tar",
				"tgz",
				"tif",
				"tiff",
				"txt",
				"vsd",
				"wav",
				"wma",
				"wmv",
				"xls",
				"xlsx",
				"xml",
				"zip",
				"eot",
				"svg",
				"ttf",
				"webp",
				"woff",
				"woff2"
			};
		}
	}
}
