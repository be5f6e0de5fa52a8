/*
 * Declares paired start and stop operations on an interface also marked ISingletonLifetime.
 */
namespace Jalnotec.Core.Interfaces.Plugins.Caching
{
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IContentCacheWarmer : ISingletonLifetime, IDependency
    {
        void StartContentCacheWarmer();

        void StopContentCacheWarmer();
    }
}
