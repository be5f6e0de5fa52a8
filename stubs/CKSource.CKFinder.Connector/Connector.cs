// Stand-in for the file manager kit's server connector (CKFinder, a commercial kit, not served): the
// builder and configuration the program sets up (backends, resource types, access rules, thumbnail
// sizes, the authenticator), and a connector that answers the file manager's commands over a
// resource type's backend: Init, GetFolders, GetFiles, CreateFolder, DeleteFolder, FileUpload,
// DeleteFiles and DownloadFile, as JSON (a download as the file). It checks no licence key: its Init
// answer says it runs unlicensed. Only the members the program calls.
namespace CKSource.CKFinder.Connector.Core
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Threading;
	using System.Threading.Tasks;
	using CKSource.CKFinder.Connector.Core.Acl;
	using CKSource.CKFinder.Connector.Core.Authentication;
	using CKSource.CKFinder.Connector.Core.Builders;
	using CKSource.CKFinder.Connector.Core.ResizedImages;
	using CKSource.FileSystem;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Linq;

	/// <summary>A command sent to the connector: its query and form values, and its uploaded files.</summary>
	public interface ICommandRequest
	{
		NameValueCollection QueryParameters { get; }

		NameValueCollection FormParameters { get; }

		IDictionary<string, UploadedFile> Files { get; }
	}

	public class UploadedFile
	{
		public string FileName { get; set; }

		public byte[] Content { get; set; }
	}

	public class CommandResponse
	{
		public int StatusCode { get; set; } = 200;

		public string ContentType { get; set; } = "application/json";

		public byte[] Body { get; set; }
	}

	public interface IConnector
	{
		Task<CommandResponse> ExecuteAsync(ICommandRequest request, CancellationToken cancellationToken);
	}

	/// <summary>The configuration of one request, as the request configuration callback sets it.</summary>
	public class ConnectorConfiguration
	{
		internal readonly Dictionary<string, IFileSystem> Backends = new Dictionary<string, IFileSystem>();
		internal readonly List<ResourceTypeBuilder> ResourceTypes = new List<ResourceTypeBuilder>();
		internal readonly List<AclRule> AclRules = new List<AclRule>();

		internal bool OverwriteOnUpload { get; private set; }

		internal SizeAndQuality[] ThumbnailSizes { get; private set; } = new SizeAndQuality[0];

		public ConnectorConfiguration SetOverwriteOnUpload(bool overwrite)
		{
			this.OverwriteOnUpload = overwrite;
			return this;
		}

		public ConnectorConfiguration AddBackend(string name, IFileSystem fileSystem)
		{
			this.Backends[name] = fileSystem;
			return this;
		}

		public ConnectorConfiguration AddResourceType(string name, Action<ResourceTypeBuilder> build)
		{
			var builder = new ResourceTypeBuilder(name);
			build(builder);
			this.ResourceTypes.Add(builder);
			return this;
		}

		public ConnectorConfiguration AddAclRule(AclRule rule)
		{
			this.AclRules.Add(rule);
			return this;
		}

		/// <summary>
		/// Does nothing here: no thumbnail is ever made or stored, and only the sizes from
		/// SetThumbnailSizes reach the Init answer. The kit's connector keeps the thumbnails it
		/// generates in the named backend under this root.
		/// </summary>
		public ConnectorConfiguration SetThumbnailBackend(string backendName, string root)
		{
			return this;
		}

		public ConnectorConfiguration SetThumbnailSizes(params SizeAndQuality[] sizes)
		{
			this.ThumbnailSizes = sizes;
			return this;
		}
	}

	internal class Connector : IConnector
	{
		private readonly Action<ICommandRequest, ConnectorConfiguration> configure;
		private readonly IAuthenticator authenticator;

		internal Connector(Action<ICommandRequest, ConnectorConfiguration> configure, IAuthenticator authenticator)
		{
			this.configure = configure;
			this.authenticator = authenticator;
		}

		public async Task<CommandResponse> ExecuteAsync(ICommandRequest request, CancellationToken cancellationToken)
		{
			var user = this.authenticator == null ? new User(false, new List<string>()) : await this.authenticator.AuthenticateAsync(request, cancellationToken);
			if (!user.IsAuthenticated)
			{
				return Error(403, "The file manager is not available for this user.");
			}

			var configuration = new ConnectorConfiguration();
			this.configure?.Invoke(request, configuration);
			var command = Value(request, "command") ?? string.Empty;
			if (command.Equals("Init", StringComparison.OrdinalIgnoreCase))
			{
				return Json(new JObject
				{
					["enabled"] = true,
					["unlicensed"] = true,
					["thumbs"] = new JArray(configuration.ThumbnailSizes.Select(o => $"{o.Width}x{o.Height}")),
					["resourceTypes"] = new JArray(configuration.ResourceTypes.Select(o => new JObject
					{
						["name"] = o.Name,
						["allowedExtensions"] = string.Join(",", o.AllowedExtensions),
						["acl"] = (int)Acl(configuration, user, o.Name, "/")
					}))
				});
			}

			var resourceType = configuration.ResourceTypes.FirstOrDefault(o => o.Name.Equals(Value(request, "type") ?? string.Empty, StringComparison.OrdinalIgnoreCase));
			if (resourceType == null || !configuration.Backends.TryGetValue(resourceType.BackendName ?? string.Empty, out var backend))
			{
				return Error(400, "Unknown resource type.");
			}

			var folder = "/" + (Value(request, "currentFolder") ?? "/").Trim('/') + "/";
			folder = folder == "//" ? "/" : folder;
			if (folder.Split('/').Contains(".."))
			{
				return Error(400, "Invalid folder.");
			}

			var path = (resourceType.BackendRoot ?? string.Empty).Trim('/') + folder;
			var acl = Acl(configuration, user, resourceType.Name, folder);
			var current = new JObject { ["path"] = folder, ["acl"] = (int)acl };
			Permission Need(Permission permission) => acl & permission;
			switch (command.ToLowerInvariant())
			{
				case "getfolders":
					if (Need(Permission.FolderView) == 0)
					{
						return Error(403, "Access denied.");
					}

					var folders = await backend.GetFolderInfosAsync(path, cancellationToken);
					return Json(new JObject
					{
						["currentFolder"] = current,
						["folders"] = new JArray(folders.Folders.Where(o => (Acl(configuration, user, resourceType.Name, folder + o.Name + "/") & Permission.FolderView) != 0).Select(o => new JObject { ["name"] = o.Name }))
					});
				case "getfiles":
					if (Need(Permission.FileView) == 0)
					{
						return Error(403, "Access denied.");
					}

					var files = await backend.GetFileInfosAsync(path, cancellationToken);
					return Json(new JObject
					{
						["currentFolder"] = current,
						["files"] = new JArray(files.Files.Select(o => new JObject { ["name"] = o.Name, ["size"] = o.Size, ["date"] = o.UpdateDate.ToString("yyyyMMddHHmm"), ["mime"] = o.MimeType }))
					});
				case "createfolder":
					var newFolder = Value(request, "newFolderName");
					if (Need(Permission.FolderCreate) == 0 || !ValidName(newFolder))
					{
						return Error(Need(Permission.FolderCreate) == 0 ? 403 : 400, "The folder cannot be created.");
					}

					await backend.CreateFolderAsync(path + newFolder, cancellationToken);
					return Json(new JObject { ["currentFolder"] = current, ["newFolder"] = newFolder, ["created"] = 1 });
				case "deletefolder":
					if (Need(Permission.FolderDelete) == 0 || folder == "/")
					{
						return Error(403, "The folder cannot be deleted.");
					}

					await backend.DeleteFolderAsync(path, cancellationToken);
					return Json(new JObject { ["currentFolder"] = current, ["deleted"] = 1 });
				case "fileupload":
					var upload = request.Files.Values.FirstOrDefault();
					var name = upload == null ? null : System.IO.Path.GetFileName(upload.FileName);
					if (Need(Permission.FileUpload) == 0 || !ValidName(name) || !resourceType.Allows(name, upload.Content))
					{
						return Error(Need(Permission.FileUpload) == 0 ? 403 : 400, "The file cannot be uploaded.");
					}

					var stored = name;
					for (var i = 1; !configuration.OverwriteOnUpload && await backend.FileExistsAsync(path + stored, cancellationToken); i++)
					{
						stored = System.IO.Path.GetFileNameWithoutExtension(name) + "(" + i + ")" + System.IO.Path.GetExtension(name);
					}

					using (var content = new MemoryStream(upload.Content))
					{
						await backend.WriteAsync(content, path + stored, cancellationToken);
					}

					return Json(new JObject { ["currentFolder"] = current, ["fileName"] = stored, ["uploaded"] = 1, ["url"] = await backend.GetUrlAsync(path + stored, cancellationToken) });
				case "deletefiles":
					var deleted = 0;
					var listed = JObject.Parse(Value(request, "jsonData") ?? "{}")["files"] as JArray ?? new JArray();
					foreach (var file in listed)
					{
						var fileFolder = "/" + ((string)file["folder"] ?? "/").Trim('/') + "/";
						fileFolder = fileFolder == "//" ? "/" : fileFolder;
						var fileName = (string)file["name"];
						if ((Acl(configuration, user, resourceType.Name, fileFolder) & Permission.FileDelete) == 0 || !ValidName(fileName) || fileFolder.Split('/').Contains(".."))
						{
							return Error(403, "The file cannot be deleted.");
						}

						await backend.DeleteFileAsync((resourceType.BackendRoot ?? string.Empty).Trim('/') + fileFolder + fileName, cancellationToken);
						deleted++;
					}

					return Json(new JObject { ["currentFolder"] = current, ["deleted"] = deleted });
				case "downloadfile":
					var download = Value(request, "fileName");
					if (Need(Permission.FileDownload) == 0 || !ValidName(download) || !await backend.FileExistsAsync(path + download, cancellationToken))
					{
						return Error(404, "The file was not found.");
					}

					using (var stream = await backend.ReadAsync(path + download, cancellationToken))
					using (var copy = new MemoryStream())
					{
						await stream.CopyToAsync(copy);
						return new CommandResponse { ContentType = System.Web.MimeMapping.GetMimeMapping(download), Body = copy.ToArray() };
					}

				// Every other command ends here with 400, including ones the kit's connector
				// answers, such as RenameFile, RenameFolder, CopyFiles, MoveFiles and Thumbnail.
				// As a result, the FolderRename and FileRename permissions are never checked.
				default:
					return Error(400, "Unknown command.");
			}
		}

		private static string Value(ICommandRequest request, string name) => request.QueryParameters[name] ?? request.FormParameters[name];

		private static bool ValidName(string name) => !string.IsNullOrWhiteSpace(name) && name != "." && name != ".." && name.IndexOfAny(new[] { '/', '\\', ':', '*', '?', '"', '<', '>', '|' }) < 0;

		/// <summary>The permissions of the user in a folder: each matching rule, in order, sets or clears its permissions.</summary>
		private static Permission Acl(ConnectorConfiguration configuration, IUser user, string resourceType, string folder)
		{
			var permissions = (Permission)0;
			foreach (var rule in configuration.AclRules.Where(o => o.Applies(resourceType, folder, user)))
			{
				foreach (var entry in rule.Permissions)
				{
					permissions = entry.Value == PermissionType.Allow ? permissions | entry.Key : permissions & ~entry.Key;
				}
			}

			return permissions;
		}

		private static CommandResponse Json(JObject body) => new CommandResponse { Body = Encoding.UTF8.GetBytes(body.ToString(Formatting.None)) };

		/// <summary>
		/// The error number is the HTTP status itself (403, 400 or 404). The kit's connector sends
		/// its own command error codes in this field instead.
		/// </summary>
		private static CommandResponse Error(int statusCode, string message) =>
			new CommandResponse { StatusCode = statusCode, Body = Encoding.UTF8.GetBytes(new JObject { ["error"] = new JObject { ["number"] = statusCode, ["message"] = message } }.ToString(Formatting.None)) };
	}
}

namespace CKSource.CKFinder.Connector.Core.Authentication
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;

	public interface IUser
	{
		bool IsAuthenticated { get; }

		IList<string> Roles { get; }
	}

	public class User : IUser
	{
		public User(bool isAuthenticated, IEnumerable<string> roles)
		{
			this.IsAuthenticated = isAuthenticated;
			this.Roles = (roles ?? Enumerable.Empty<string>()).ToList();
		}

		public bool IsAuthenticated { get; }

		public IList<string> Roles { get; }
	}

	public interface IAuthenticator
	{
		Task<IUser> AuthenticateAsync(ICommandRequest commandRequest, CancellationToken cancellationToken);
	}
}

namespace CKSource.CKFinder.Connector.Core.Acl
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using CKSource.CKFinder.Connector.Core.Authentication;

	[Flags]
	public enum Permission
	{
		FolderView = 1,
		FolderCreate = 2,
		FolderRename = 4,
		FolderDelete = 8,
		FileView = 16,
		FileUpload = 32,
		FileRename = 64,
		FileDelete = 128,
		FileDownload = 256,
		All = 511
	}

	public enum PermissionType
	{
		Allow,
		Deny
	}

	/// <summary>Matches a name: "*" matches any, else the name itself (case-insensitive).</summary>
	public class StringMatcher
	{
		public StringMatcher(string pattern)
		{
			this.Pattern = pattern;
		}

		public string Pattern { get; }

		public bool IsMatch(string value) => this.Pattern == "*" || string.Equals(this.Pattern, value, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>A rule for a resource type, a folder (and the folders under it) and a role.</summary>
	public class AclRule
	{
		public AclRule(StringMatcher resourceType, StringMatcher folder, StringMatcher role, IDictionary<Permission, PermissionType> permissions)
		{
			this.ResourceType = resourceType;
			this.Folder = folder;
			this.Role = role;
			this.Permissions = permissions;
		}

		public StringMatcher ResourceType { get; }

		public StringMatcher Folder { get; }

		public StringMatcher Role { get; }

		public IDictionary<Permission, PermissionType> Permissions { get; }

		internal bool Applies(string resourceType, string folder, IUser user) =>
			this.ResourceType.IsMatch(resourceType)
			&& (this.Folder.Pattern == "*" || folder.StartsWith(this.Folder.Pattern, StringComparison.OrdinalIgnoreCase))
			&& (this.Role.Pattern == "*" || user.Roles.Any(this.Role.IsMatch));
	}
}

namespace CKSource.CKFinder.Connector.Core.ResizedImages
{
	public class ImageQuality
	{
		public ImageQuality(int quality)
		{
			this.Quality = quality;
		}

		public int Quality { get; }
	}

	public class SizeAndQuality
	{
		public SizeAndQuality(int width, int height, ImageQuality quality)
		{
			this.Width = width;
			this.Height = height;
			this.Quality = quality;
		}

		public int Width { get; }

		public int Height { get; }

		public ImageQuality Quality { get; }
	}
}

namespace CKSource.CKFinder.Connector.Core.Factory
{
	using System;
	using CKSource.CKFinder.Connector.Core.Authentication;

	/// <summary>Makes the connector that a host runs.</summary>
	public interface IConnectorFactory
	{
		IConnector CreateConnector(Action<ICommandRequest, ConnectorConfiguration> configure, IAuthenticator authenticator);
	}
}

namespace CKSource.CKFinder.Connector.Core.Builders
{
	using System;
	using System.Linq;
	using System.Text;
	using CKSource.CKFinder.Connector.Core.Acl;
	using CKSource.CKFinder.Connector.Core.Authentication;
	using CKSource.CKFinder.Connector.Core.Factory;

	public class ConnectorBuilder
	{
		private Action<ICommandRequest, ConnectorConfiguration> configure;
		private IAuthenticator authenticator;

		/// <summary>The licence is kept as given; the stand-in checks no key and runs unlicensed.</summary>
		public ConnectorBuilder SetLicense(string licenseName, string licenseKey)
		{
			return this;
		}

		/// <summary>
		/// Ignored here, so the setting changes no output. In the kit's builder it turns on
		/// detailed logging.
		/// </summary>
		public ConnectorBuilder SetVerboseLogging(bool verbose)
		{
			return this;
		}

		public ConnectorBuilder SetRequestConfiguration(Action<ICommandRequest, ConnectorConfiguration> configure)
		{
			this.configure = configure;
			return this;
		}

		public ConnectorBuilder SetAuthenticator(IAuthenticator authenticator)
		{
			this.authenticator = authenticator;
			return this;
		}

		public IConnector Build(IConnectorFactory factory) => factory.CreateConnector(this.configure, this.authenticator);
	}

	public class ResourceTypeBuilder
	{
		internal ResourceTypeBuilder(string name)
		{
			this.Name = name;
		}

		public string Name { get; }

		internal string[] AllowedExtensions { get; private set; } = new string[0];

		internal StringMatcher[] HtmlExtensions { get; private set; } = new StringMatcher[0];

		internal string BackendName { get; private set; }

		internal string BackendRoot { get; private set; }

		public ResourceTypeBuilder SetLazyLoaded(bool lazyLoaded)
		{
			return this;
		}

		public ResourceTypeBuilder SetAllowedExtensions(params string[] extensions)
		{
			this.AllowedExtensions = extensions;
			return this;
		}

		public ResourceTypeBuilder SetAllowedHtmlExtensionMatchers(params StringMatcher[] matchers)
		{
			this.HtmlExtensions = matchers;
			return this;
		}

		public ResourceTypeBuilder SetBackend(string backendName, string root)
		{
			this.BackendName = backendName;
			this.BackendRoot = root;
			return this;
		}

		/// <summary>
		/// An allowed extension, and a file whose start looks like HTML only with an extension that
		/// may hold HTML.
		/// </summary>
		internal bool Allows(string fileName, byte[] content)
		{
			var extension = System.IO.Path.GetExtension(fileName).TrimStart('.');
			if (!this.AllowedExtensions.Contains(extension, StringComparer.OrdinalIgnoreCase))
			{
				return false;
			}

			var start = Encoding.UTF8.GetString(content, 0, Math.Min(content.Length, 1024)).ToLowerInvariant();
			var looksLikeHtml = new[] { "<html", "<head", "<body", "<script", "<iframe", "<!doctype html" }.Any(start.Contains);
			return !looksLikeHtml || this.HtmlExtensions.Any(o => o.IsMatch(extension));
		}
	}
}
