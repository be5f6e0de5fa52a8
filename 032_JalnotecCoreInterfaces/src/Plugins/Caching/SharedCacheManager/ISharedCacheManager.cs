namespace Jalnotec.Core.Interfaces.Plugins.Caching.SharedCacheManager
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Singleton shared cache; writes and removals are asynchronous, while reads and GetOrAdd are
    /// synchronous.
    /// </summary>
    public interface ISharedCacheManager : ISingletonLifetime
    {
        IEnumerable<SharedCacheResult<T>> Get<T>(IEnumerable<SharedCacheParameter> parameters);

        SharedCacheResult<T> Get<T>(SharedCacheParameter parameter);

        /// <summary>
        /// Gets a collection of sharedCacheResult(s) from the cache using the provided parameters, if a cache entry is not found performs the factory method to create a value.
        /// </summary>
        /// <returns>A collection of SharedCacheResult(s).</returns>
        IEnumerable<SharedCacheResult<T>> GetOrAdd<T>(
            IEnumerable<SharedCacheParameter> parameters,
            Func<IEnumerable<SharedCacheParameter>, IEnumerable<KeyValuePair<SharedCacheParameter, T>>> factory,
            TimeSpan validFor);

        /// <summary>
        /// Unlike ICacheManager, validFor is required here, so every shared entry must be given a
        /// lifetime.
        /// </summary>
        SharedCacheResult<T> GetOrAdd<T>(SharedCacheParameter parameter, Func<SharedCacheParameter, KeyValuePair<SharedCacheParameter, T>> factory, TimeSpan validFor);

        Task AddOrUpdateAsync<T>(IEnumerable<AddSharedCacheParameter<T>> parameters, TimeSpan validFor);

        Task AddOrUpdateAsync<T>(AddSharedCacheParameter<T> parameter, TimeSpan validFor);

        Task RemoveAsync(IEnumerable<SharedCacheParameter> parameters);

        Task RemoveAsync(SharedCacheParameter parameter);

        /// <summary>
        /// Clear is synchronous, unlike the other write operations on this interface.
        /// </summary>
        void Clear();
    }

    /// <summary>
    /// Defines the different regions used to store data in the Shared Cache.
    /// </summary>
    public enum SharedCacheRegion
    {
        /// <summary>
        /// Region for Generic or catch all storage
        /// </summary>
        General,

        /// <summary>
        /// Region for Pricing related storage
        /// </summary>
        Pricing,

        /// <summary>
        /// Region for Inventory related storage
        /// </summary>
        Inventory,

        /// <summary>
        /// Region for the replies of outside services to a request (the carriers' rates)
        /// </summary>
        Request
    }
}
