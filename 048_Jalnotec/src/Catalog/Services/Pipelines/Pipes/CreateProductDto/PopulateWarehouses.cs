/*
 * Builds per-warehouse availability entries for the product DTO and for each of its styled child
 * DTOs. Execute picks a unit of measure, fills the main product's warehouse list, then repeats for
 * every styled product, stopping at the first non-success result. PopulateWarehouseDtos has two
 * paths. A product with no warehouse rows, or a configured product, gets an entry for every active
 * warehouse of the current website; inventory is looked up only for configured products.
 * Otherwise, each active, non-discontinued warehouse row becomes an entry sized from its ERP
 * quantity less quantity on order.
 */
namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    public sealed class PopulateWarehouses : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        #region Fields

        /// <summary>
        /// The catalog pipeline is only resolved when GetAvailabilityDto actually needs
        /// availability messages.
        /// </summary>
        private Lazy<ICatalogPipeline> catalogPipeline;

        private Lazy<IInventoryServiceFactory> inventoryServiceFactory;

        #endregion

        #region Constructors

        public PopulateWarehouses(Lazy<ICatalogPipeline> catalogPipeline, Lazy<IInventoryServiceFactory> inventoryServiceFactory)
        {
            this.catalogPipeline = catalogPipeline;
            this.inventoryServiceFactory = inventoryServiceFactory;
        }

        #endregion

        #region Public Properties

        public int Order
        {
            get { return 2200; }
        }

        #endregion

        #region Public Methods

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            if (!parameter.GetWarehouses)
            {
                return result;
            }

            // A given unit of measure is matched case-insensitively against the product's units;
            // with none given, the default unit is used. Either way the match can be null, which
            // later leaves quantities in base units.
            ProductUnitOfMeasure productUnitOfMeasure = parameter.UnitOfMeasure.IsNotBlank() ? parameter.Product.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure.EqualsIgnoreCase(parameter.UnitOfMeasure)) : parameter.Product.ProductUnitOfMeasures.FirstOrDefault(o => o.IsDefault);

            // canConfigure is passed only for the main product; styled products get the default
            // null.
            result = PopulateWarehouseDtos(parameter.Product, parameter, result, result.ProductDto.Warehouses, productUnitOfMeasure, unitOfWork, result.ProductDto.CanConfigure);
            if (result.ResultCode != ResultCode.Success)
            {
                return result;
            }

            foreach (StyledProductDto styledProductDto in result.ProductDto.StyledProducts)
            {
                // Each styled DTO is matched to its child entity by product id. The unit of
                // measure chosen for the parent is applied to every child.
                Product styleProduct = parameter.Product.StyleChildren.FirstOrDefault(o => o.Id == styledProductDto.ProductId);

                result = this.PopulateWarehouseDtos(styleProduct, parameter, result, styledProductDto.Warehouses, productUnitOfMeasure, unitOfWork);
                if (result.ResultCode != ResultCode.Success)
                {
                    return result;
                }
            }

            return result;
        }

        #endregion

        #region Internal Methods

        internal CreateProductDtoResult PopulateWarehouseDtos(Product product, CreateProductDtoParameter parameter, CreateProductDtoResult result, ICollection<WarehouseDto> warehouseDtos, ProductUnitOfMeasure productUnitOfMeasure, IUnitOfWork unitOfWork, bool? canConfigure = default)
        {
            ISiteContext siteContext = SiteContext.Current;
            // This branch covers products with no warehouse rows and configured products. A
            // configured product that does have rows still ignores them here.
            if (!product.ProductWarehouses.Any() || product.IsConfigured)
            {
                IInventoryService inventoryService = this.inventoryServiceFactory.Value.GetInventoryService();

                // When the fulfillment method is pickup, the out-of-stock message names the pickup
                // warehouse.
                string statusMessage = WarehouseUtilities.FulfillmentMethodIsPickup(siteContext) ? string.Format(MessageProvider.Current.Inventory_OutofStockPickUp, siteContext.PickUpWarehouseDto.Description) : MessageProvider.Current.Inventory_OutofStock;

                // A warehouse counts as active when DeactivateOn is unset or later than now. It
                // must also be linked to the current website. The query runs without change
                // tracking.
                IEnumerable<Warehouse> warehouses = unitOfWork.GetRepository<Warehouse>()
                    .GetTableAsNoTracking()
                    .Where(o => (o.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now)
                    .Where(o => o.Websites.Any(p => p.Id == siteContext.WebsiteDto.Id));

                foreach (Warehouse warehouse in warehouses)
                {
                    // Each warehouse starts with quantity zero, NotAvailable and the out-of-stock
                    // message. For products that are not configured, these values are final.
                    WarehouseDto warehouseDto = new WarehouseDto
                    {
                        Name = warehouse.Name,
                        Description = warehouse.Description,

                        Qty = 0,
                        MessageType = AvailabilityMessageType.NotAvailable,
                        Message = statusMessage
                    };

                    if (product.IsConfigured)
                    {
                        // Inventory for a configured product is requested per warehouse, without
                        // alternate inventory. The configuration comes from the price parameter
                        // and is null when no price parameter was given.
                        GetInventoryParameter inventoryParameter = new GetInventoryParameter
                        {
                            Configurations = new Dictionary<Guid, List<Guid>>
                            {
                                { product.Id, parameter.GetProductPriceParameter?.Configuration }
                            },
                            WarehouseId = warehouse.Id,
                            Products = new List<Product>(new[] { product }),
                            IncludeAlternateInventory = false
                        };

                        // If the inventory result has no entry for the product, the zero-stock
                        // defaults stay.
                        if (inventoryService.GetInventory(inventoryParameter).Inventories.TryGetValue(product.Id, out ProductInventory inventory))
                        {
                            var availability = this.GetAvailabilityDto(parameter, result, product, inventory.QtyOnHand);
                            warehouseDto.Qty = inventory.QtyOnHand;
                            warehouseDto.MessageType = availability.MessageType;
                            warehouseDto.Message = availability.Message;
                        }
                    }

                    warehouseDtos.Add(warehouseDto);
                }

                return result;
            }

            // A row is kept only if it is not discontinued, its warehouse is active by the same
            // DeactivateOn rule, and that warehouse belongs to the current website.
            foreach (ProductWarehouse productWarehouse in product.ProductWarehouses.Where(o => !o.IsDiscontinued).Where(o => (o.Warehouse.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now).Where(o => o.Warehouse.Websites.Any(p => p.Id == SiteContext.Current.WebsiteDto.Id)))
            {
                // Example: ERP available 10 with 14 on order gives -4, which is clamped to 0. ERP
                // 25 with 5 on order and 4 base units per unit gives 20 / 4 = 5.
                decimal availableQty = productWarehouse.ErpQtyAvailable - productWarehouse.QtyOnOrder;
                availableQty = availableQty < 0 ? 0 : availableQty;
                // Division only happens for a unit with a positive base quantity. A null unit, or
                // a zero or negative factor, leaves the quantity in base units, so there is no
                // division by zero.
                if (productUnitOfMeasure?.QtyPerBaseUnitOfMeasure > 0)
                {
                    availableQty = availableQty / productUnitOfMeasure.QtyPerBaseUnitOfMeasure;
                }

                // Availability is judged on the unrounded converted quantity, while the entry
                // shows it floored. For example, 2.5 is judged as 2.5 but shown as 2.
                var availability = GetAvailabilityDto(parameter, result, product, availableQty);
                // A failure copied onto the result by GetAvailabilityDto stops the loop. Entries
                // already added stay in the collection.
                if (result.ResultCode != ResultCode.Success)
                {
                    return result;
                }

                WarehouseDto warehouseDto = new WarehouseDto
                {
                    Name = productWarehouse.Warehouse.Name,
                    Description = productWarehouse.Warehouse.Description,

                    MessageType = availability.MessageType,
                    Message = availability.Message,

                    Qty = Math.Floor(availableQty)
                };

                // Custom properties of the warehouse row are copied onto its entry.
                HandlerBase.CopyCustomPropertiesToResult(productWarehouse, warehouseDto, null);

                warehouseDtos.Add(warehouseDto);
            }

            return result;
        }

        #endregion

        #region Private Methods

        private AvailabilityDto GetAvailabilityDto(CreateProductDtoParameter parameter, CreateProductDtoResult result, Product product, decimal availableQty)
        {
            // Starting as None means an excluded or unmatched product yields a DTO with no message
            // type.
            AvailabilityDto availabilityDto = new AvailabilityDto { MessageType = AvailabilityMessageType.None };
            if (parameter.ExcludeAvailability)
            {
                return availabilityDto;
            }

            // Asks the catalog pipeline for the availability of this single product at the given
            // quantity, reusing the product settings already on the parameter.
            PopulateAvailabilitiesResult populateAvailabilitiesResult = this.catalogPipeline.Value.PopulateAvailabilities(new PopulateAvailabilitiesParameter(SiteContext.Current, GetProductAvailabilityParameterDtos(product, availableQty), parameter.GetProductSettingsResult));
            if (populateAvailabilitiesResult.ResultCode != ResultCode.Success)
            {
                // On failure the status is copied onto the shared result, but the method still
                // continues and returns any availability found. Callers check the result code
                // themselves.
                PipelineHelper.CopyResult(result, populateAvailabilitiesResult);
            }

            // Looks up the product's entry by its id; when there is none, the None DTO is
            // returned.
            if (populateAvailabilitiesResult.PopulateAvailabilitiesDtos.TryGetValue(product.Id, out PopulateAvailabilitiesDto populateAvailabilitiesDto))
            {
                availabilityDto = populateAvailabilitiesDto.AvailabilityDto;
            }

            return availabilityDto;
        }

        /// <summary>
        /// Wraps the product and quantity in a one-item list, the form that
        /// PopulateAvailabilitiesParameter takes.
        /// </summary>
        private static List<ProductAvailabilityParameterDto> GetProductAvailabilityParameterDtos(Product product, decimal qtyOnHand)
        {
            return new List<ProductAvailabilityParameterDto>
            {
                new ProductAvailabilityParameterDto { Product = product, AvailableQty = qtyOnHand }
            };
        }

        #endregion
    }
}
