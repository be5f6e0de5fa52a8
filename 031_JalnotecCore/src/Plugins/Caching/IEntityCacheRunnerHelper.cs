namespace Jalnotec.Core.Plugins.Caching
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Hands the entity cache runners the data provider that they read their rows through.
    /// </summary>
    public interface IEntityCacheRunnerHelper : ISingletonLifetime, IDependency
    {
        /// <summary>
        /// A new provider on each call; the caller disposes it.
        /// </summary>
        IDataProvider GetDataProvider();
    }
}
