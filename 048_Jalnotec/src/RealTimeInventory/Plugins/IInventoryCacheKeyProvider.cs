using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.RealTimeInventory.Plugins
{
    /// <summary>
    /// An implementation of the plugin that is used to obtain the key that caches real-time inventory information.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" /> and <see cref="T:Jalnotec.Core.Interfaces.Dependency.IExtension" />.
    /// </remarks>
    public interface IInventoryCacheKeyProvider : IDependency, IExtension
    {
        /// <summary>
        /// Builds the cache key for inventory data. Every argument that changes the result must be
        /// part of the key, or different requests would share a cached value.
        /// </summary>
        string GetCacheKey(Guid productId, Guid? warehouseId, string languageCode, bool includeAlternateInventory = true, bool getWarehouses = false, IEnumerable<Guid> configuration = null);
    }
}
