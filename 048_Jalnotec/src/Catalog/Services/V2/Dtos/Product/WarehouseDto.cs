/*
 * Describes a product's stock at one warehouse, with quantity given in whole default units of
 * measure. Constructors chain: the basic one sets fields directly, the entity one computes
 * quantities from a product warehouse row, and the widest one also passes custom properties, as a
 * name-to-value map, to a shared handler along with this object.
 */
namespace Jalnotec.Catalog.Services.V2.Dtos.Product
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public class WarehouseDto : IPropertiesDictionary
    {
        /// <summary>
        /// Starts as an empty dictionary for custom property values.
        /// </summary>
        public Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();

        protected WarehouseDto()
        {
        }

        public WarehouseDto(Guid id, Guid warehouseId, Guid productId, string name, string description, decimal qtyAvailable)
        {
            this.Id = id;
            this.WarehouseId = warehouseId;
            this.ProductId = productId;
            this.Name = name;
            this.Description = description;
            this.QtyAvailable = qtyAvailable;
        }

        /// <summary>
        /// Passes 0 as quantity to the basic constructor; the body replaces it.
        /// </summary>
        public WarehouseDto(Warehouse warehouse, ProductWarehouse productWarehouse, Guid productId, IEnumerable<ProductUnitOfMeasure> productUnitOfMeasures)
            : this(productWarehouse.Id, warehouse.Id, productId, warehouse.Name, warehouse.Description, 0M)
        {
            // Uses the default unit's quantity per base unit; with no list, no default unit or no
            // value, it falls back to 1.
            var qtyPerBaseUnitOfMeasure = productUnitOfMeasures?.FirstOrDefault(o => o.IsDefault)?.QtyPerBaseUnitOfMeasure ?? 1M;

            // Available stock is ERP quantity minus quantity on order, floored at zero: ERP 10
            // with 12 on order gives 0, not -2.
            this.RawQtyAvailable = Math.Max(productWarehouse.ErpQtyAvailable - productWarehouse.QtyOnOrder, 0M);
            // Converts base units to default units and rounds down, treating a zero or negative
            // factor as 1: raw 25 with 12 per unit gives 2.
            this.QtyAvailable = Math.Floor(this.RawQtyAvailable / (qtyPerBaseUnitOfMeasure > 0 ? qtyPerBaseUnitOfMeasure : 1));
        }

        public WarehouseDto(Warehouse warehouse, ProductWarehouse productWarehouse, Guid productId, IEnumerable<ProductUnitOfMeasure> productUnitOfMeasures, ICollection<CustomProperty> customProperties, EntityDefinitionDto entityDefinitionDto, IDictionary<string, PropertyDefinitionDto> propertyDefinitionDtos)
            : this(warehouse, productWarehouse, productId, productUnitOfMeasures)
        {
            // With no custom properties, Properties stays as it started.
            if (customProperties.IsNullOrEmpty())
            {
                return;
            }

            // ToDictionary throws if two custom properties share a name.
            var customData = customProperties.ToDictionary(o => o.Name, o => o.Value);
            HandlerBase.CopyCustomPropertiesToResult(entityDefinitionDto, propertyDefinitionDtos, customData, this);
        }

        public Guid Id { get; set; }

        public Guid WarehouseId { get; set; }

        public Guid ProductId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public decimal QtyAvailable { get; set; }

        public decimal RawQtyAvailable { get; set; }
    }
}
