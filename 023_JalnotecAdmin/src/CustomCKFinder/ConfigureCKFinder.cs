/*
 * Wires the CKFinder connector into the OWIN pipeline at startup. Run builds one connector whose
 * request configuration callback registers a single storage backend, plus one lazily loaded
 * resource type, access rules and thumbnail sizes. The backend is chosen once from the storage
 * provider settings, and the authenticator is set on the builder. Allowed upload extensions are a
 * fixed list extended by a comma-separated system setting, which GetAdditionalExtensions parses.
 */
using System.Linq;
using System.Web.Http;
using CKSource.CKFinder.Connector.Core;
using CKSource.CKFinder.Connector.Core.Acl;
using CKSource.CKFinder.Connector.Core.Builders;
using CKSource.CKFinder.Connector.Core.Factory;
using CKSource.CKFinder.Connector.Core.ResizedImages;
using CKSource.CKFinder.Connector.Host.Owin;
using CKSource.FileSystem;
using Jalnotec.CKFinder;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.StorageProviders.Amazon;
using Microsoft.Owin.Extensions;
using Owin;

namespace Jalnotec.Admin.CustomCKFinder
{
    /// <summary>
    /// Places this task at position 30 in the bootstrapper's startup order, with the three settings
    /// objects supplied through the constructor.
    /// </summary>
    [BootStrapperOrder(30)]
    public class ConfigureCKFinder : IStartupTask, IMultiInstanceDependency
    {
        protected readonly SystemGeneralSettings SystemGeneralSettings;
        protected readonly StorageProviderSettings StorageProviderSettings;
        protected readonly AmazonS3StorageProviderSettings AmazonS3StorageProviderSettings;

        public ConfigureCKFinder(SystemGeneralSettings systemGeneralSettings, StorageProviderSettings storageProviderSettings, AmazonS3StorageProviderSettings amazonS3StorageProviderSettings)
        {
            this.SystemGeneralSettings = systemGeneralSettings;
            this.StorageProviderSettings = storageProviderSettings;
            this.AmazonS3StorageProviderSettings = amazonS3StorageProviderSettings;
        }

        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            var connectorFactory = new OwinConnectorFactory();
            var connectorBuilder = new ConnectorBuilder();

            // Fixed set of extensions that the UserFiles resource type allows before the system
            // setting adds more.
            var allowedExtensions = new[]
            {
                "7z", "aiff", "asf", "avi", "bmp", "csv", "doc", "docx", "fla", "flv", "gif", "gz", "gzip", "ico", "jpeg", "jpg", "mid", "mov", "mp3", "mp4", "mpc",
                "mpeg", "mpg", "ods", "odt", "pdf", "png", "ppt", "pptx", "pxd", "qt", "ram", "rar", "rm", "rmi", "rmvb", "rtf", "sdc", "sitd", "swf", "sxc", "sxw",
                "tar", "tgz", "tif", "tiff", "txt", "vsd", "wav", "wma", "wmv", "xls", "xlsx", "xml", "zip", "eot", "svg", "ttf", "woff", "woff2"
            };

            // Entries from the setting are appended as given, so any duplicates of the fixed list
            // are kept.
            allowedExtensions = allowedExtensions.Concat(this.GetAdditionalExtensions()).ToArray();

            var htmlExtensions = new[]
            {
                "eot", "html", "htm", "js", "svg", "ttf", "woff", "xml"
            };

            // Each name becomes its own StringMatcher, passed to the resource type as its HTML
            // extension matchers.
            var allowedHtmlExtensionMatchers = htmlExtensions.Select(o => new StringMatcher(o)).ToArray();

            const string backendName = "customStorage"; //name can be anything but must match the backed used in the resource types
            // Only the exact, case-sensitive name "AmazonS3" selects S3, rooted at "userfiles";
            // any other name, including null, uses CustomStorage. The instance is created once
            // here and captured by the callback below, so every configuration that the callback
            // builds reuses it.
            var fileSystem = this.StorageProviderSettings.Name != "AmazonS3"
                ? new CustomStorage()
                : (IFileSystem)new AmazonCustomStorage(this.AmazonS3StorageProviderSettings, "userfiles", DependencyLocator.Current.GetInstance<IHttpContextAccessor>());

            connectorBuilder.SetLicense("JalnotecCommerce", "LICENSE-KEY-PLACEHOLDER")
                .SetRequestConfiguration((request, configuration) =>
                {
                    // Taken from the settings object each time the callback runs, rather than once
                    // at startup.
                    configuration.SetOverwriteOnUpload(this.SystemGeneralSettings.OverwriteDuplicateMediaManagerFiles);

                    // Sets the default backend used by CKFinder. It must be defined.
                    configuration.AddBackend(backendName, fileSystem);

                    // Ties the resource type to the backend registered above through the shared
                    // backendName constant.
                    configuration.AddResourceType("UserFiles", builder => builder
                        .SetLazyLoaded(true)
                        .SetAllowedExtensions(allowedExtensions)
                        .SetAllowedHtmlExtensionMatchers(allowedHtmlExtensionMatchers)
                        .SetBackend(backendName, string.Empty));

                    // A default global rule on allowed actions within resources.
                    configuration.AddAclRule(new AclRule(new StringMatcher("*"), new StringMatcher("*"), new StringMatcher("*"), new System.Collections.Generic.Dictionary<Permission, PermissionType>
                    {
                        { Permission.All, PermissionType.Allow }
                    }));

                    // The folder named "/_system/" is hidden and protected for any role
                    configuration.AddAclRule(new AclRule(new StringMatcher("*"), new StringMatcher("/_system/"), new StringMatcher("*"), new System.Collections.Generic.Dictionary<Permission, PermissionType>
                    {
                        { Permission.FolderView, PermissionType.Deny },
                        { Permission.FolderRename, PermissionType.Deny },
                        { Permission.FolderDelete, PermissionType.Deny }
                    }));

                    // Two role-specific rules for "/_system/" follow, added after the denial for
                    // all roles, each giving one named role view and create permissions there.
                    configuration.AddAclRule(new AclRule(new StringMatcher("*"), new StringMatcher("/_system/"), new StringMatcher("BRARETIA_Implementer"), new System.Collections.Generic.Dictionary<Permission, PermissionType>
                    {
                        { Permission.FolderView, PermissionType.Allow },
                        { Permission.FolderCreate, PermissionType.Allow }
                    }));

                    configuration.AddAclRule(new AclRule(new StringMatcher("*"), new StringMatcher("/_system/"), new StringMatcher("BRARETIA_System"), new System.Collections.Generic.Dictionary<Permission, PermissionType>
                    {
                        { Permission.FolderView, PermissionType.Allow },
                        { Permission.FolderCreate, PermissionType.Allow }
                    }));

                    // The DataSet subfolder under "/_system/" gets its own rule denying rename and
                    // delete for every role; it grants no view permission of its own.
                    configuration.AddAclRule(new AclRule(new StringMatcher("*"), new StringMatcher("/_system/DataSet/"), new StringMatcher("*"), new System.Collections.Generic.Dictionary<Permission, PermissionType>
                    {
                        { Permission.FolderRename, PermissionType.Deny },
                        { Permission.FolderDelete, PermissionType.Deny }
                    }));

                    // Thumbnails are stored through the same backend as the files.
                    configuration.SetThumbnailBackend(backendName, string.Empty);

                    // Three square bounds, 150, 300 and 500 pixels, each at quality 80.
                    configuration.SetThumbnailSizes(new[]
                    {
                        new SizeAndQuality(150, 150, new ImageQuality(80)), new SizeAndQuality(300, 300, new ImageQuality(80)), new SizeAndQuality(500, 500, new ImageQuality(80))
                    });
                })
                .SetAuthenticator(new CkFinderAuthenticator());

            // The single connector built here serves every request mapped below.
            var connector = connectorBuilder.Build(connectorFactory);

            // Connector requests are answered only under "/CKFinder/connector", at the request's
            // authentication, after the sign-in cookie and the bearer token, as the token server's
            // branch: the host's own handler for the path would answer them too.
            app.Map("/CKFinder/connector", builder => builder.UseConnector(connector));
            app.UseStageMarker(PipelineStage.Authenticate);
        }

        /// <summary>
        /// Returns an empty array when IsBlank reports the setting blank, so Concat in Run adds
        /// nothing; a trailing comma, as in "abc,", leaves an empty entry in the result.
        /// </summary>
        protected string[] GetAdditionalExtensions()
        {
            var allowedExtensions = this.SystemGeneralSettings.AdditionalCkFinderExtensions;
            if (allowedExtensions.IsBlank())
            {
                return new string[0];
            }

            // Each entry loses its leading dots, so ".abc, .def" gives "abc" and "def".
            return allowedExtensions.Trim().Split(',').Select(x => x.Trim().TrimStart('.')).ToArray();
        }
    }
}
