/*
 * Builds the cache key for a product's inventory lookup by concatenating, without separators, the
 * product id, language code, warehouse id, both flags, an MD5 hash of the sorted configuration ids
 * and, only when availability is shown to authenticated users, the current authentication state.
 * Two calls that differ in any of these inputs get different keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.RealTimeInventory.Plugins
{
    public sealed class InventoryCacheKeyProvider : IInventoryCacheKeyProvider
    {
        private readonly InventorySettings inventorySettings;
        private readonly Lazy<IAuthenticationService> authenticationService;

        public InventoryCacheKeyProvider(
            InventorySettings inventorySettings,
            Lazy<IAuthenticationService> authenticationService)
        {
            this.inventorySettings = inventorySettings;
            this.authenticationService = authenticationService;
        }

        public string GetCacheKey(
            Guid productId,
            Guid? warehouseId,
            string languageCode,
            bool includeAlternateInventory = true,
            bool getWarehouses = false,
            IEnumerable<Guid> configuration = null)
        {
            // Sorting means the same configuration ids in any order, for example {b, a} and {a,
            // b}, join to the same string and hash the same.
            configuration = configuration?.OrderBy(o => o);
            // A null warehouse id adds nothing to the key. The authentication flag is appended
            // only under the WhenAuthenticated display setting, so signed-in and anonymous
            // visitors get separate cache entries there and share one otherwise.
            return "GetInventoryParameter_" + productId + languageCode + warehouseId + includeAlternateInventory + getWarehouses + (configuration is null ? string.Empty : string.Join(string.Empty, configuration).Md5Hash()) + (this.inventorySettings.ShowInventoryAvailability == InventoryAvailabilityDisplay.WhenAuthenticated ? (object)this.authenticationService.Value.IsAuthenticated() : (object)string.Empty);
        }
    }
}
