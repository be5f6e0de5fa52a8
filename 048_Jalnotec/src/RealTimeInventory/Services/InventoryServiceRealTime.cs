/*
 * Answers inventory requests without reading any stock. GetInventory returns an empty
 * ProductInventory for each requested product id, together with a flag that tells callers whether
 * real-time inventory should be fetched. That flag comes from the availability display setting
 * and, for one setting, from whether a user is signed in. DecrementInventory passes the quantity
 * straight to the inventory provider. Both collaborators arrive through the constructor and are
 * only read after that.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.RealTimeInventory.Services
{
    using Jalnotec.Core.Providers;

    /// <summary>
    /// Registered under the name held in DependencyName, so this IInventoryService implementation
    /// can be selected by that name.
    /// </summary>
    [DependencyName(DependencyName)]
    public sealed class InventoryServiceRealTime : IInventoryService, ITransientLifetime
    {
        #region Private Fields
        private InventorySettings _inventorySettings;
        private IInventoryProvider _inventoryProvider;
        #endregion

        #region Constructor
        public InventoryServiceRealTime(InventorySettings inventorySettings, IInventoryProvider inventoryProvider)
        {
            _inventorySettings = inventorySettings;
            _inventoryProvider = inventoryProvider;
        }
        #endregion
        public const string DependencyName = "RealTime";

        #region Public Methods
        public GetInventoryResult GetInventory(GetInventoryParameter getInventoryParameter)
        {
            // Each requested id gets a fresh, empty ProductInventory. Dictionary.Add throws
            // ArgumentException if ProductIds lists the same id twice.
            var inventories = new Dictionary<Guid, ProductInventory>();
            foreach (var productId in getInventoryParameter.ProductIds)
            {
                inventories.Add(productId, new ProductInventory());
            }

            // Any display setting other than Never or Secure leaves the flag true. Never turns it
            // off. Secure keeps it on only when the current site context holds a user profile.
            var requiresRealTimeInv = true;
            if (this._inventorySettings.ShowInventoryAvailability == InventoryAvailabilityDisplay.Never)
            {
                requiresRealTimeInv = false;
            }
            else if (this._inventorySettings.ShowInventoryAvailability == InventoryAvailabilityDisplay.Secure)
            {
                requiresRealTimeInv = SiteContext.Current.UserProfileDto != null;
            }

            return new GetInventoryResult
            {
                RequiresRealTimeInventory = requiresRealTimeInv,
                Inventories = inventories
            };
        }

        public DecrementInventoryResult DecrementInventory(DecrementInventoryParameter decrementInventoryParameter)
        {
            // The provider call is the whole effect; the returned result carries no data.
            _inventoryProvider.DecrementQtyOnHand(decrementInventoryParameter.QtyToDecrement, decrementInventoryParameter.ProductId, decrementInventoryParameter.WarehouseId);
            return new DecrementInventoryResult();
        }
        #endregion
    }
}
