/*
 * Pipe result mapping Guid keys to ProductInventory; Inventories stays null unless a pipe assigns
 * it.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Inventory;

namespace Jalnotec.Core.Plugins.Pipelines.Inventory.Results
{
    public class GetQtyOnHandResult : PipeResultBase
    {
        public Dictionary<Guid, ProductInventory> Inventories { get; set; }

        public bool RequiresRealTimeInventory { get; set; }
    }
}
