/*
 * Parameter for an inventory lookup: product ids or product entities, an optional warehouse, order
 * lines and configuration ids for each product. Its constructor reads the ambient
 * SiteContext.Current, so it can only be built while a current site context exists.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.EnumTypes;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Inventory
{
    public class GetInventoryParameter : ParameterBase
    {
        public GetInventoryParameter()
        {
            // Set once at construction from the site's fulfillment method. Any value other than
            // the exact "PickUp" name, compared case-sensitively with !=, turns alternate
            // inventory on; callers may overwrite the flag afterwards.
            this.IncludeAlternateInventory = SiteContext.Current.FulfillmentMethod != FulfillmentMethod.PickUp.ToString();
        }

        public Guid? WarehouseId { get; set; }

        public List<Guid> ProductIds { get; set; } = new List<Guid>();

        public List<Product> Products { get; set; } = new List<Product>();

        public bool IncludeAlternateInventory { get; set; }

        public bool GetWarehouses { get; set; }

        public IList<OrderLine> OrderLines { get; set; } = new List<OrderLine>();

        /// <summary>
        /// The key is the ProductId, the value is the configuration id's.
        /// </summary>
        public Dictionary<Guid, List<Guid>> Configurations { get; set; } = new Dictionary<Guid, List<Guid>>();
    }
}
