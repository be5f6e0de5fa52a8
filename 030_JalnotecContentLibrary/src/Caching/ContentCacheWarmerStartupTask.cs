/*
 * Starts the content cache warmer at application startup by resolving the registered
 * IContentCacheWarmer; the OWIN app and HTTP configuration arguments go unused.
 */
using System.Web.Http;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Owin;

namespace Jalnotec.ContentLibrary.Caching
{
    [BootStrapperOrder(999)]
    public sealed class ContentCacheWarmerStartupTask : IStartupTask
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            DependencyLocator.Current.GetInstance<IContentCacheWarmer>().StartContentCacheWarmer();
        }
    }
}
