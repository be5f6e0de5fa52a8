/*
 * Virtual file whose content is read through the legacy system-resource provider, always from a
 * path under SystemResources.
 */
using System;
using System.IO;
using System.Web.Hosting;
using Jalnotec.Plugins.SystemResources;

namespace Jalnotec.WebFramework.Mvc
{
    public class SystemResourceVirtualFile : VirtualFile
    {
        protected readonly string SystemResourceVirtualPath;
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;

        public SystemResourceVirtualFile(string virtualPath, ILegacySystemResourceFileProvider legacySystemResourceFileProvider) : base(virtualPath)
        {
            // "~/Images/a.png" becomes "~/SystemResources/Images/a.png"; a path already under
            // /SystemResources/ is kept as given.
            this.SystemResourceVirtualPath = virtualPath.TrimStart('~').StartsWithIgnoreCase("/SystemResources/") ? virtualPath : "~/SystemResources/" + virtualPath.TrimStart('~', '/');
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
        }

        public override Stream Open()
        {
            return this.LegacySystemResourceFileProvider.Open(this.SystemResourceVirtualPath);
        }
    }
}
