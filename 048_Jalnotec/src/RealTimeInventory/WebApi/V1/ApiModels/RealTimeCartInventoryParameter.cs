/*
 * Request body for the cart inventory endpoint; when CartId is null, the mapper substitutes the
 * current cart's id or Guid.Empty.
 */
using Jalnotec.Core.WebApi;
using System;
using System.Collections.Generic;

namespace Jalnotec.RealTimeInventory.WebApi.V1.ApiModels
{
    public class RealTimeCartInventoryParameter: BaseParameter
    {
        public Guid? CartId { get; set; }

        public IList<Guid> WarehouseIds { get; set; }

        public Dictionary<string,string> Properties { get; set; }
    }

}
