/*
 * Adds availability data to each product in the real-time inventory results, both overall and per
 * warehouse. The base unit of measure uses a factor of 1, and each alternate unit with a positive
 * quantity per base unit is also covered. Products come from one query, and warehouse descriptions
 * come from the cached warehouse list. Quantities are divided by the unit's factor, and the
 * availability comes from the catalog pipeline, unless the product inventory already carries an
 * AvailabilityDto. Entries already present for a unit, or for a unit and warehouse name, are kept
 * and not recomputed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.RealTimeInventory.Services.Parameters;
using Jalnotec.RealTimeInventory.Services.Results;
using Jalnotec.Data.Extensions;

namespace Jalnotec.RealTimeInventory.Services.Handlers.GetRealTimeInventoryHandler
{
    [DependencyName("GetAvailability")]
    public sealed class GetAvailability : HandlerBase<GetRealTimeInventoryParameter, GetRealTimeInventoryResult>
    {
        private readonly ICatalogPipeline catalogPipeline;

        public GetAvailability(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public override int Order => 800;

        public override GetRealTimeInventoryResult Execute(
            IUnitOfWork unitOfWork,
            GetRealTimeInventoryParameter parameter,
            GetRealTimeInventoryResult result)
        {
            // A single query loads every product whose id is a key of the results. The indexer
            // below throws KeyNotFoundException when a result key has no matching product row.
            var productDictionary = GetProductDictionary(unitOfWork, result);
            var warehouses = unitOfWork.GetTypedRepository<IWarehouseRepository>().GetCachedWarehouses().ToList();
            foreach (var (key, productInventory) in result.RealTimeInventoryResults)
            {
                var product = productDictionary[key];
                // A product with no entry in Configurations gets an empty configuration list.
                var configuration = parameter.GetInventoryParameter.Configurations.TryGetValue(product.Id, out var source)
                    ? source
                    : new List<Guid>();
                this.ProcessAvailability(
                    result,
                    productInventory,
                    product,
                    product.UnitOfMeasure,
                    1M,
                    configuration);
                this.ProcessAvailabilityByWarehouse(
                    result,
                    productInventory,
                    product,
                    product.UnitOfMeasure,
                    1M,
                    configuration,
                    warehouses);
                // With a blank base unit, only the base-unit entries above are built for this
                // product, and its alternate units are skipped.
                if (product.UnitOfMeasure.IsBlank())
                {
                    continue;
                }

                // The filter keeps a zero factor out of the divisions in
                // GetAvailabilityForUnitOfMeasure and in the warehouse quantity.
                foreach (var unitOfMeasure in product.ProductUnitOfMeasures.Where(o => o.QtyPerBaseUnitOfMeasure > 0M))
                {
                    this.ProcessAvailability(
                        result,
                        productInventory,
                        product,
                        unitOfMeasure.UnitOfMeasure,
                        unitOfMeasure.QtyPerBaseUnitOfMeasure,
                        configuration);
                    this.ProcessAvailabilityByWarehouse(
                        result,
                        productInventory,
                        product,
                        unitOfMeasure.UnitOfMeasure,
                        unitOfMeasure.QtyPerBaseUnitOfMeasure,
                        configuration,
                        warehouses);
                }
            }

            return (GetRealTimeInventoryResult)this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Loads the products with their unit-of-measure rows, and their warehouse rows with each
        /// row's warehouse, keyed by product id.
        /// </summary>
        private static Dictionary<Guid, Product> GetProductDictionary(
            IUnitOfWork unitOfWork,
            GetRealTimeInventoryResult result)
        {
            var productIds = result.RealTimeInventoryResults.Select(r => r.Key);
            return unitOfWork.GetRepository<Product>().GetTable()
                .Include<Product, ICollection<ProductUnitOfMeasure>>(o => o.ProductUnitOfMeasures)
                .Include<Product, ICollection<ProductWarehouse>>(o => o.ProductWarehouses)
                .ThenInclude<Product, ProductWarehouse, Warehouse>(p => p.Warehouse)
                .WhereContains<Product, Guid>(o => o.Id, productIds)
                .ToDictionary(o => o.Id, o => o);
        }

        internal void ProcessAvailability(
            GetRealTimeInventoryResult result,
            ProductInventory productInventory,
            Product product,
            string unitOfMeasure,
            decimal qtyPerBaseUnitOfMeasure,
            List<Guid> configuration)
        {
            // An existing entry for this unit, matched without regard to case, blocks a second
            // one. Entries with a null unit never match.
            if (productInventory.InventoryAvailabilityDtos.OfType<InventoryAvailabilityDto>().Any(o => o.UnitOfMeasure?.EqualsIgnoreCase(unitOfMeasure) ?? false))
            {
                return;
            }

            var availabilityForUnitOfMeasure = this.GetAvailabilityForUnitOfMeasure(result, productInventory, product, qtyPerBaseUnitOfMeasure, productInventory.QtyOnHand, configuration);
            // Null means the pipeline failed or returned no availability for this product, so no
            // entry is added for this unit.
            if (availabilityForUnitOfMeasure == null)
            {
                return;
            }

            productInventory.InventoryAvailabilityDtos.Add(new InventoryAvailabilityDto()
            {
                UnitOfMeasure = unitOfMeasure,
                Availability = availabilityForUnitOfMeasure
            });
        }

        internal void ProcessAvailabilityByWarehouse(
            GetRealTimeInventoryResult result,
            ProductInventory productInventory,
            Product product,
            string unitOfMeasure,
            decimal qtyPerBaseUnitOfMeasure,
            List<Guid> configurations,
            List<Jalnotec.Data.Entities.Dtos.WarehouseDto> warehouses)
        {
            // Without warehouse quantities, no per-warehouse group is created, not even an empty
            // one.
            if (!productInventory.WarehouseQtyOnHandDtos.Any())
            {
                return;
            }

            // Locking on productInventory serializes concurrent calls that change the same
            // product's warehouse lists.
            lock (productInventory)
            {
                // Finds or creates one group per unit of measure. The name check below then keeps
                // each warehouse from appearing twice within that group.
                var byWarehouseDto = productInventory.InventoryWarehousesDtos
                    .FirstOrDefault(o => o.UnitOfMeasure.EqualsIgnoreCase(unitOfMeasure));
                if (byWarehouseDto == null)
                {
                    byWarehouseDto = new InventoryWarehousesDto()
                    {
                        UnitOfMeasure = unitOfMeasure
                    };
                    productInventory.InventoryWarehousesDtos.Add(byWarehouseDto);
                }
                foreach (var warehouseQtyOnHandDto in productInventory.WarehouseQtyOnHandDtos)
                {
                    if (productInventory.InventoryWarehousesDtos.Any(o => o.UnitOfMeasure.EqualsIgnoreCase(unitOfMeasure) && o.WarehouseDtos.Any(p => p.Name.EqualsIgnoreCase(warehouseQtyOnHandDto.Name))))
                    {
                        continue;
                    }
                    var availabilityForUnitOfMeasure = this.GetAvailabilityForUnitOfMeasure(result, productInventory, product, qtyPerBaseUnitOfMeasure, warehouseQtyOnHandDto.QtyOnHand, configurations);
                    if (availabilityForUnitOfMeasure == null)
                    {
                        continue;
                    }

                    // Warehouses missing from the cached list are skipped. Their availability has
                    // already been computed by this point.
                    var warehouseDto = warehouses.FirstOrDefault(o => o.Name.Equals(warehouseQtyOnHandDto.Name, StringComparison.OrdinalIgnoreCase));
                    if (warehouseDto == null)
                    {
                        continue;
                    }
                    var realWarehouseDto = new Jalnotec.Catalog.Services.Dtos.WarehouseDto(availabilityForUnitOfMeasure);
                    realWarehouseDto.Name = warehouseQtyOnHandDto.Name;
                    realWarehouseDto.Description = warehouseDto.Description;
                    // The quantity is expressed in this unit: 24 base units with a factor of 12
                    // give a Qty of 2.
                    realWarehouseDto.Qty = warehouseQtyOnHandDto.QtyOnHand / qtyPerBaseUnitOfMeasure;
                    byWarehouseDto.WarehouseDtos.Add(realWarehouseDto);
                }
            }
        }

        internal AvailabilityDto GetAvailabilityForUnitOfMeasure(
            GetRealTimeInventoryResult result,
            ProductInventory productInventory,
            Product product,
            decimal qtyPerBaseUnitOfMeasure,
            decimal qtyOnHand,
            List<Guid> configuration)
        {
            // A preset availability is returned for every unit and quantity, with no pipeline
            // call.
            if (productInventory.AvailabilityDto != null)
            {
                return productInventory.AvailabilityDto;
            }
            // For example, 30 on hand with a factor of 6 gives 5 available in that unit.
            var availableQty = qtyOnHand / qtyPerBaseUnitOfMeasure;
            var realTimeAvailability = catalogPipeline.PopulateAvailabilities(new PopulateAvailabilitiesParameter(SiteContext.Current, GetProductAvailabilityParameterDtos(product, availableQty, configuration), result.GetProductSettingsResult));
            if (realTimeAvailability.ResultCode != ResultCode.Success)
            {
                // An error result is built against result, and null is returned, so the caller
                // adds no entry for this unit or warehouse.
                this.CreateErrorServiceResult<GetRealTimeInventoryResult>(result, realTimeAvailability.SubCode, realTimeAvailability.Message);
                return null;
            }
            // When the pipeline has no entry for this product, source stays null and the method
            // returns null.
            realTimeAvailability.PopulateAvailabilitiesDtos.TryGetValue(product.Id, out var source);
            return source?.AvailabilityDto;
        }

        /// <summary>
        /// Wraps a single product in the list the pipeline expects. qtyOnHand receives the quantity
        /// already converted to the unit of measure, not the raw on-hand count.
        /// </summary>
        private static List<ProductAvailabilityParameterDto> GetProductAvailabilityParameterDtos(
            Product product,
            decimal qtyOnHand,
            List<Guid> configuration)
        {
            return new List<ProductAvailabilityParameterDto>()
            {
                new ProductAvailabilityParameterDto()
                {
                    Product = product,
                    AvailableQty = qtyOnHand,
                    GetProductAvailabilityParameter = new GetProductAvailabilityParameter()
                    {
                        Configuration = configuration
                    }
                }
            };
        }
    }
}
