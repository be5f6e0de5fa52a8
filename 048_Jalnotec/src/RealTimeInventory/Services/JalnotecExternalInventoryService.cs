/*
 * Serves inventory from the platform's own data. GetInventory delegates the stock lookup to an
 * InventoryServiceGeneric built in the constructor. When warehouses are requested, it then
 * attaches per-warehouse quantities for each product, per unit of measure where units are defined.
 * GetCartInventory runs one raw SQL query, written for SQL Server or PostgreSQL depending on the
 * connection, that grades each warehouse for the lines of a cart and turns each row into a
 * message. Both methods reach the database through the unit of work factory given to the base
 * class, and GetInventory first waits for a configured delay.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Plugins.Inventory;
using Jalnotec.RealTimeInventory.SystemSettings;

namespace Jalnotec.RealTimeInventory.Services
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Providers;

    #region Jalnotec

    [DependencyName("Jalnotec")]
    public sealed class JalnotecExternalInventoryService : ExternalInventoryServiceBase
    {
        #region Private Fields

        private InventorySettings _inventorySettings;
        /// <summary>
        /// Built once per instance from the constructor's dependencies. GetInventory uses it for
        /// the whole request and again for per-warehouse lookups of configured products.
        /// </summary>
        private readonly InventoryServiceGeneric inventoryServiceGeneric;

        #endregion

        #region Constructor

        public JalnotecExternalInventoryService(IUnitOfWorkFactory unitOfWorkFactory,
                                        IInventoryProvider inventoryProvider,
                                        RealTimeInventorySettings realTimeInventorySettings,
                                        Lazy<IProductUtilities> productUtilities,
                                        IOrderLineUtilities orderLineUtilities,
                                        Lazy<IPerRequestCacheManager> perRequestCacheManager,
                                        InventorySettings inventorySettings)
        : base(unitOfWorkFactory, realTimeInventorySettings)
        {
            _inventorySettings = inventorySettings;
            inventoryServiceGeneric = new InventoryServiceGeneric(unitOfWorkFactory, inventoryProvider, productUtilities, orderLineUtilities, perRequestCacheManager);
        }

        #endregion

        #region Public Methods

        public override GetInventoryResult GetInventory(GetInventoryParameter productInventoryParameter)
        {
            // Blocks the calling thread for ServiceDelay seconds before doing anything else.
            // Math.Abs makes a negative setting delay as well, so -3 gives 3000 ms, and 0 means no
            // wait.
            Thread.Sleep(Math.Abs(RealTimeInventorySettings.ServiceDelay) * 1000);

            // Any exception from the lookup or from the warehouse enrichment is logged at Info
            // level, and the method then returns null instead of a result.
            try
            {
                var getInventoryResult = inventoryServiceGeneric.GetInventory(productInventoryParameter);
                // Without GetWarehouses the generic result is returned untouched and no warehouse
                // data is built.
                if (!productInventoryParameter.GetWarehouses)
                {
                    return getInventoryResult;
                }

                foreach (var product in productInventoryParameter.Products)
                {
                    // Products that have stored warehouse rows and are not configured use those
                    // rows. Configured products, and products with no rows, fall through to a list
                    // of every warehouse in the table.
                    if (product.ProductWarehouses.Any() && !product.IsConfigured)
                    {
                        PopulateProductWarehouses(product, getInventoryResult);
                    }
                    else
                    {
                        // Every warehouse in the table gets an entry, whatever its website or
                        // deactivation date. A configured product gets each quantity from a
                        // separate generic lookup restricted to that warehouse, with alternate
                        // inventory off, so n warehouses cost n extra lookups. Any other product
                        // shows 0.
                        var warehouseDtos = UnitOfWorkFactory.GetUnitOfWork().GetRepository<Warehouse>().GetTableAsNoTracking().AsEnumerable()
                            .Select(o => new WarehouseDto
                            {
                                Name = o.Name,
                                Description = o.Description,
                                Qty = product.IsConfigured ? inventoryServiceGeneric.GetInventory(new GetInventoryParameter
                                {
                                    Configurations = productInventoryParameter.Configurations,
                                    WarehouseId = o.Id,
                                    Products = new List<Product> {product},
                                    IncludeAlternateInventory = false
                                }).Inventories[product.Id].QtyOnHand : 0M
                            }).ToList();
                        // This branch adds a single entry in the product's own unit of measure,
                        // with no per-unit conversion.
                        getInventoryResult.Inventories[product.Id].InventoryWarehousesDtos.Add(new InventoryWarehousesDto
                        {
                            UnitOfMeasure = product.UnitOfMeasure,
                            WarehouseDtos = warehouseDtos
                        });
                    }
                }
                return getInventoryResult;
            }
            catch (Exception e)
            {
                LogHelper.For(this).Info("Unable to get inventories" + (!productInventoryParameter.WarehouseId.HasValue ? "." : $" from warehouse {productInventoryParameter.WarehouseId}."), e);
            }

            return null;
        }

        /// <summary>
        /// Adds InventoryWarehousesDtos items to the product's entry in result, one per unit of
        /// measure, each listing the warehouses that qualify.
        /// </summary>
        private static void PopulateProductWarehouses(Product product, GetInventoryResult result)
        {
            var warehouseDtos = new List<WarehouseDto>();
            // A warehouse qualifies when its product row is not discontinued, its DeactivateOn is
            // unset (treated as never) or still in the future, and it is linked to the current
            // website.
            foreach (var productWarehouse in product.ProductWarehouses.Where(o => !o.IsDiscontinued && (o.Warehouse.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now && o.Warehouse.Websites.Any(x => x.Id == SiteContext.Current.WebsiteDto.Id)))
            {
                // Available stock is ERP available minus quantity on order, floored at zero. For
                // example, 10 available with 14 on order gives -4, which is shown as 0.
                var availableQuantity = productWarehouse.ErpQtyAvailable - productWarehouse.QtyOnOrder;
                availableQuantity = availableQuantity < 0 ? 0 : availableQuantity;
                var warehouseDto = new WarehouseDto
                {
                    Name = productWarehouse.Warehouse.Name,
                    Description = productWarehouse.Warehouse.Description,
                    Qty = availableQuantity
                };
                warehouseDtos.Add(warehouseDto);
            }

            // The base-unit list is added only when the product has no units of measure, or none
            // of them matches its own UnitOfMeasure case-insensitively. Otherwise the matching
            // unit appears through the loop below, provided its QtyPerBaseUnitOfMeasure is
            // positive.
            if (!product.ProductUnitOfMeasures.Any() || !product.ProductUnitOfMeasures.Any(o => string.Equals(product.UnitOfMeasure, o.UnitOfMeasure, StringComparison.InvariantCultureIgnoreCase)))
            {
                result.Inventories[product.Id].InventoryWarehousesDtos.Add(new InventoryWarehousesDto
                {
                    UnitOfMeasure = product.UnitOfMeasure,
                    WarehouseDtos = warehouseDtos
                });
            }

            // Units with a zero or negative conversion are skipped, which also keeps the division
            // below from dividing by zero.
            foreach (var unitOfMeasure in product.ProductUnitOfMeasures.Where(o => o.QtyPerBaseUnitOfMeasure > 0))
            {
                // Each unit gets its own copies of the warehouse entries, with the base quantity
                // divided by the unit's size and rounded down. For example, 25 base units at 12
                // per case shows 2.
                result.Inventories[product.Id].InventoryWarehousesDtos.Add(new InventoryWarehousesDto
                {
                    UnitOfMeasure = unitOfMeasure.UnitOfMeasure,
                    WarehouseDtos = warehouseDtos.Select(o => new WarehouseDto {Name = o.Name, Description = o.Description, Qty = Math.Floor(o.Qty / unitOfMeasure.QtyPerBaseUnitOfMeasure)}).ToList()
                });
            }
        }

        /// <summary>
        /// Builds a map from warehouse id to an availability message for the cart named in the
        /// parameter.
        /// </summary>
        public override GetCartInventoryResult GetCartInventory(GetCartInventoryParameter cartInventoryParameter)
        {
            var result = new GetCartInventoryResult();

            // A null CartId is bound as DBNull. Since the comparison with NULL matches no
            // OrderLine row, no warehouse is then returned.
            var parameters = new Collection<IDbDataParameter>
            {
                new SqlParameter("@cartId", (object)cartInventoryParameter.CartId ?? DBNull.Value),
                new SqlParameter("@lowStockQuantity", _inventorySettings.LowStockQuantity)
            };
            // One numbered parameter is added per warehouse id, so ids are never inlined into the
            // SQL text. An empty WarehouseIds list yields "IN ()", which is not valid SQL; without
            // a list (the request named none, which the handler lets through) every warehouse is
            // asked, of which the query keeps the cart's website's.
            var warehouseIdParameterNames = new List<string>();
            foreach (var warehouseId in cartInventoryParameter.WarehouseIds ?? UnitOfWorkFactory.GetUnitOfWork().GetRepository<Warehouse>().GetTable().Select(o => o.Id).ToList())
            {
                // Names are taken from the list's current count, so three ids produce
                // "@warehouseId0,@warehouseId1,@warehouseId2" in the IN list.
                var parameterName = $"@warehouseId{warehouseIdParameterNames.Count}";
                warehouseIdParameterNames.Add(parameterName);
                parameters.Add(new SqlParameter(parameterName, warehouseId));
            }

            // Ordered quantities are converted to base units and summed per product. Availability
            // is ranked 1 (ok) < 2 (short) < 3 (low), so MAX takes the worst line, and the outer
            // CASE swaps 2 and 3 into message types. The low-stock threshold comes from safety
            // stock, then the product's own level, then the setting. Quote-required products are
            // ignored. PostgreSQL's statement is the same query in its words (COALESCE, booleans, now()).
            var sqlQuery = !DbConnectionFactory.IsSqlServer ? $@"
            SELECT pwa.WarehouseId AS ""WarehouseId"",
                CASE MAX(pwa.Availability) WHEN 1 THEN 1 WHEN 2 THEN 3 WHEN 3 THEN 2 END AS ""AvailabilityMessageType""
            FROM
                (SELECT pwd.WarehouseId,
                    CASE
                        WHEN NOT pwd.TrackInventory THEN 1
                        WHEN pwd.QtyAvailable < pwd.QtyOrdered THEN 3
                        WHEN pwd.QtyAvailable <= pwd.LowStockQty THEN 2
                        ELSE 1
                    END AS Availability
                FROM
                    (SELECT w.Id AS WarehouseId, pqo.ProductId, p.TrackInventory, pqo.QtyOrdered,
                        COALESCE(pw.ErpQtyAvailable, 0) - COALESCE(pw.QtyOnOrder, 0) AS QtyAvailable,
                        CASE
                            WHEN pw.SafetyStock > 0 THEN pw.SafetyStock
                            WHEN p.LowStockLevel > 0 THEN p.LowStockLevel
                            ELSE @lowStockQuantity
                        END AS LowStockQty
                    FROM
                        (SELECT ol.WebSiteId, ol.ProductId, SUM(ol.QtyOrdered * COALESCE(puom.QtyPerBaseUnitOfMeasure, 1)) AS QtyOrdered
                        FROM OrderLine ol
                            LEFT JOIN ProductUnitOfMeasure puom ON puom.ProductId = ol.ProductId AND puom.UnitOfMeasure = ol.UnitOfMeasure
                        WHERE ol.CustomerOrderId = @cartId
                        GROUP BY ol.WebSiteId, ol.ProductId) AS pqo
                        CROSS JOIN Warehouse w
                        INNER JOIN Product p ON p.Id = pqo.ProductId
                        INNER JOIN WarehouseWebsite ww ON ww.WarehouseId = w.Id AND ww.WebSiteId = pqo.WebSiteId
                        LEFT JOIN ProductWarehouse pw ON pqo.ProductId = pw.ProductId AND w.Id = pw.WarehouseId
                    WHERE (w.DeactivateOn IS NULL OR w.DeactivateOn > now())
                        AND NOT p.IsQuoteRequired
                        AND w.Id IN ({string.Join(",", warehouseIdParameterNames)})
                    ) AS pwd
                ) AS pwa
            GROUP BY pwa.WarehouseId" : $@"
            SELECT
                pwa.WarehouseId,
                CASE MAX(pwa.[Availability])
                    WHEN 1 THEN 1
                    WHEN 2 THEN 3
                    WHEN 3 THEN 2
                END AS AvailabilityMessageType
            FROM
                (SELECT 
                    pwd.WarehouseId,
                    CASE
                        WHEN pwd.TrackInventory = 0 THEN 1
                        WHEN pwd.QtyAvailable < pwd.QtyOrdered THEN 3
                        WHEN pwd.QtyAvailable <= pwd.LowStockQty THEN 2
                        ELSE 1
                    END AS [Availability]
                FROM
                    (SELECT
                        w.Id AS WarehouseId,
                        pqo.ProductId,
                        p.TrackInventory,
                        pqo.QtyOrdered,
                        ISNULL(pw.ErpQtyAvailable, 0) - ISNULL(pw.QtyOnOrder, 0) as QtyAvailable,
                        CASE
                            WHEN pw.SafetyStock > 0 THEN pw.SafetyStock
                            WHEN p.LowStockLevel > 0 THEN p.LowStockLevel
                            ELSE @lowStockQuantity
                        END AS LowStockQty
                    FROM
                        (SELECT
                            ol.WebSiteId,
                            ol.ProductId,
                            SUM(ol.QtyOrdered * ISNULL(puom.QtyPerBaseUnitOfMeasure, 1)) AS QtyOrdered
                        FROM
                            OrderLine ol
                            LEFT JOIN ProductUnitOfMeasure puom ON puom.ProductId = ol.ProductId AND puom.UnitOfMeasure = ol.UnitOfMeasure
                        WHERE
                            ol.CustomerOrderId = @cartId
                        GROUP BY
                            ol.WebSiteId, ol.ProductId
                        ) AS pqo
                        CROSS JOIN Warehouse w
                        INNER JOIN Product p ON p.Id = pqo.ProductId
                        INNER JOIN WarehouseWebsite ww ON ww.WarehouseId = w.Id AND ww.WebSiteId = pqo.WebSiteId
                        LEFT JOIN ProductWarehouse pw ON pqo.ProductId = pw.ProductId AND w.Id = pw.WarehouseId
                    WHERE
                        (w.DeactivateOn IS NULL OR w.DeactivateOn > GETUTCDATE())
                        AND p.IsQuoteRequired = 0
                        AND w.Id IN ({string.Join(",", warehouseIdParameterNames)})
                    ) AS pwd
                ) as pwa
            GROUP BY
                pwa.WarehouseId
            ";

            // The final GROUP BY yields at most one row per warehouse, so Add below never sees a
            // repeated id, and a cart with no lines leaves the map empty. Example: in one
            // warehouse, a line with 5 available against 8 ordered scores 3 and another line
            // scores 1; MAX gives 3 and the outer CASE returns 2. Untracked products always score
            // 1, and a warehouse with no ProductWarehouse row counts as 0 available.
            foreach (var warehouseAvailabilityDto in UnitOfWorkFactory.GetUnitOfWork().DataProvider.SqlQuery<WarehouseAvailabilityDto>(sqlQuery, parameters).ToList())
            {
                // The message follows the type: Available and LowStock have their own texts, and
                // every other type gets the out-of-stock text.
                result.WarehouseAvailabilities.Add(warehouseAvailabilityDto.WarehouseId, new AvailabilityDto
                {
                    MessageType = warehouseAvailabilityDto.AvailabilityMessageType,
                    Message = warehouseAvailabilityDto.AvailabilityMessageType == AvailabilityMessageType.Available
                        ? MessageProvider.Current.Cart_Availability_ProductsAvailable
                        : warehouseAvailabilityDto.AvailabilityMessageType == AvailabilityMessageType.LowStock
                            ? MessageProvider.Current.Cart_Availability_ProductsLowStock
                            : MessageProvider.Current.Cart_Availability_ProductsOutOfStock
                });
            }

            return result;
        }

        #endregion

        #region Sub Classes

        /// <summary>
        /// Row shape for SqlQuery, whose columns are aliased WarehouseId and
        /// AvailabilityMessageType. The PostgreSQL statement quotes these aliases so they keep
        /// their case instead of folding to lowercase.
        /// </summary>
        private class WarehouseAvailabilityDto
        {
            public Guid WarehouseId { get; set; }

            public AvailabilityMessageType AvailabilityMessageType { get; set; }
        }

        #endregion
    }
    #endregion
}
