/*
 * Startup hook, ordered by BootStrapperOrder(2), that resolves the registered entity cache manager
 * and calls StartEntityCache. That call returns at once, while loading and timer setup go on in
 * the background.
 */
namespace Jalnotec.Core.Plugins.Caching
{
    using System.Web.Http;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;

    using Owin;

    [BootStrapperOrder(2)]
    public class EntityCacheStartupTask : IStartupTask, IMultiInstanceDependency, IExtension
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            DependencyLocator.Current.GetInstance<IEntityCacheManager>().StartEntityCache();
        }
    }
}
