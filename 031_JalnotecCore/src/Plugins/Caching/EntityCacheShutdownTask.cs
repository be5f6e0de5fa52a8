/*
 * Shutdown hook that resolves the registered entity cache manager and calls StopEntityCache, which
 * stops and disposes its polling timers.
 */
namespace Jalnotec.Core.Plugins.Caching
{
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;

    public class EntityCacheShutdownTask : IShutdownTask, IMultiInstanceDependency, IExtension
    {
        public void Run()
        {
            DependencyLocator.Current.GetInstance<IEntityCacheManager>().StopEntityCache();
        }
    }
}
