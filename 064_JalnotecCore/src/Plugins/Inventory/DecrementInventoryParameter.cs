/*
 * Quantity to subtract for one product, optionally tied to a warehouse id that is null when none
 * is given.
 */
using System;

namespace Jalnotec.Core.Plugins.Inventory
{
    public class DecrementInventoryParameter
    {
        public decimal QtyToDecrement { get; set; }

        public Guid ProductId { get; set; }

        public Guid? WarehouseId { get; set; }
    }
}
