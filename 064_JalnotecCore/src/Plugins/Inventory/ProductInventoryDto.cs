/*
 * Flat copy of a ProductInventory with an added ProductId. The copying constructor assigns the
 * source's list and dictionary references instead of cloning them, so an edit through either
 * object shows in both. It does not copy AvailabilityDto or WarehouseQtyOnHandDtos, and it leaves
 * ProductId as Guid.Empty for the caller to set. The parameterless constructor leaves every
 * collection null.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.Inventory
{
    public class ProductInventoryDto
    {
        public ProductInventoryDto()
        {
        }

        public ProductInventoryDto(ProductInventory productInventory)
        {
            this.QtyOnHand              = productInventory.QtyOnHand;
            this.InventoryAvailabilityDtos  = productInventory.InventoryAvailabilityDtos;
            this.InventoryWarehousesDtos    = productInventory.InventoryWarehousesDtos;
            this.AdditionalResults      = productInventory.AdditionalResults;
        }

        public Guid ProductId { get; set; }

        public decimal QtyOnHand { get; set; }

        public List<InventoryAvailabilityDto> InventoryAvailabilityDtos { get; set; }

        public List<InventoryWarehousesDto> InventoryWarehousesDtos { get; set; }

        public Dictionary<string, string> AdditionalResults { get; set; }
    }
}
