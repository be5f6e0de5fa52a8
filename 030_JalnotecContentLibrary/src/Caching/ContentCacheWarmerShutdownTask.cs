/*
 * Stops the content cache warmer's timer at application shutdown, by resolving the registered
 * IContentCacheWarmer from the dependency locator.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.BootStrapper;
using Jalnotec.Core.Interfaces.Plugins.Caching;

namespace Jalnotec.ContentLibrary.Caching
{
    public sealed class ContentCacheWarmerShutdownTask : IShutdownTask
    {
        public void Run()
        {
            DependencyLocator.Current.GetInstance<IContentCacheWarmer>().StopContentCacheWarmer();
        }
    }
}
