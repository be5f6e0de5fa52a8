/*
 * Names a cart and the warehouse ids whose inventory is requested; the warehouse list starts
 * empty.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Inventory
{
    public class GetCartInventoryParameter : ParameterBase
    {
        public Guid CartId { get; set; }

        public IList<Guid> WarehouseIds { get; set; } = new List<Guid>();
    }
}
