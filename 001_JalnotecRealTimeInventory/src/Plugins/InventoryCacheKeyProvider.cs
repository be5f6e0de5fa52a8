/*
 * Builds the inventory cache key from every input it is given, adding the user's sign-in state
 * when availability display is Secure so signed-in and anonymous users get separate keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.RealTimeInventory.Plugins
{
    public sealed class InventoryCacheKeyProvider : IInventoryCacheKeyProvider
    {
        private readonly InventorySettings _inventorySettings;

        private readonly Lazy<IAuthenticationService> _authenticationService;

        public InventoryCacheKeyProvider(InventorySettings inventorySettings, Lazy<IAuthenticationService> authenticationService)
        {
            _inventorySettings = inventorySettings;
            _authenticationService = authenticationService;
        }

        public string GetCacheKey(Guid productId, Guid? warehouseId, string languageCode, bool includeAlternateInventory = true, bool getWarehouses = false, IEnumerable<Guid> configuration = null)
        {
            // Sorting makes the key independent of configuration order, so {B, A} and {A, B} hash
            // alike.
            configuration = configuration?.OrderBy(o => o);

            // Parts are joined with no separator, and a null warehouse adds nothing. For product
            // P, no warehouse, "en" and default flags, the key is "GetInventoryParameter_" + P +
            // "en" + "TrueFalse".
            return string.Concat("GetInventoryParameter_", productId, languageCode, warehouseId, includeAlternateInventory, getWarehouses, configuration == null ? string.Empty : string.Join(string.Empty, configuration).Md5Hash(), _inventorySettings.ShowInventoryAvailability == InventoryAvailabilityDisplay.Secure ? (object)_authenticationService.Value.IsAuthenticated() : string.Empty);
		}
	}
}
