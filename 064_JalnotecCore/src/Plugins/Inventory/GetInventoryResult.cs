/*
 * Inventory entries keyed by product Guid, starting as an empty dictionary, plus a flag telling
 * whether real-time inventory is required.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Inventory
{
    public class GetInventoryResult : ResultBase
    {
        public bool RequiresRealTimeInventory { get; set; }

        public Dictionary<Guid, ProductInventory> Inventories { get; set; } = new Dictionary<Guid, ProductInventory>();
    }
}
