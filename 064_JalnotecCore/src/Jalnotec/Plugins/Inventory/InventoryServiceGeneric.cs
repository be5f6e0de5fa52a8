/*
 * Computes on-hand quantities for products and passes decrements straight to the inventory
 * provider. GetInventory loads products by id when none are supplied. It asks the provider
 * directly for plain products and sends configured products through GetConfiguredQtyOnHand. That
 * method reads the configuration DataSet of the order line or product, optionally rewrites its
 * Selected flags from a list of option ids, and returns the smallest number of whole units that
 * each selected, inventory-tracked component allows. Component products come from the per-request
 * cached product data when present and from the repository otherwise.
 */
using System.Data;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Data.Entities;
using Jalnotec.Common.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Data.Repositories.Results;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Plugins.Inventory
{
    [DependencyName("Generic")]
    public sealed class InventoryServiceGeneric : IInventoryService
    {
        private IUnitOfWorkFactory unitOfWorkFactory;

        private IInventoryProvider inventoryProvider;

        /// <summary>
        /// Lazy, so the product utilities are resolved only when a configured product is evaluated
        /// without an order line.
        /// </summary>
        private Lazy<IProductUtilities> productUtilities;

        private IOrderLineUtilities orderLineUtilities;

        /// <summary>
        /// Lazy, so the cache manager is resolved only once a configured product has a usable
        /// SectionOption table.
        /// </summary>
        private Lazy<IPerRequestCacheManager> perRequestCacheManager;

        #region Constructors

        #pragma warning disable 612
        public InventoryServiceGeneric(
            IUnitOfWorkFactory unitOfWorkFactory,
            IInventoryProvider inventoryProvider,
            Lazy<IProductUtilities> productUtilities,
            IOrderLineUtilities orderLineUtilities,
            Lazy<IPerRequestCacheManager> perRequestCacheManager)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.inventoryProvider = inventoryProvider;
            this.productUtilities = productUtilities;
            this.orderLineUtilities = orderLineUtilities;
            this.perRequestCacheManager = perRequestCacheManager;
        }
        #pragma warning restore 612

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns one ProductInventory per product, keyed by product id.
        /// </summary>
        public GetInventoryResult GetInventory(GetInventoryParameter getInventoryParameter)
        {
            var inventoryResult = new GetInventoryResult();

            var unitOfWork = unitOfWorkFactory.GetUnitOfWork();

            var products = getInventoryParameter.Products;

            // A supplied product list takes precedence and ProductIds is then ignored; otherwise
            // the products are read untracked from the repository by those ids.
            if (!products.Any())
            {
                products = unitOfWork.GetRepository<Product>().GetTableAsNoTracking().Where(p => getInventoryParameter.ProductIds.Contains(p.Id)).ToList();
            }

            foreach (var product in products)
            {
                // Leaves configuration null when the product has no entry, which keeps the stored
                // Selected flags in GetConfiguredQtyOnHand.
                getInventoryParameter.Configurations.TryGetValue(product.Id, out var configuration);

                // Only the first order line for the product is used; when one exists, the
                // configuration is read from that line instead of from the product.
                var orderLine = getInventoryParameter.OrderLines.FirstOrDefault(o => o.ProductId == product.Id);

                var qtyOnHand = product.IsConfigured
                    ? GetConfiguredQtyOnHand(unitOfWork, product, getInventoryParameter.WarehouseId, getInventoryParameter.IncludeAlternateInventory, orderLine, configuration)
                    : inventoryProvider.GetQtyOnHand(product, getInventoryParameter.WarehouseId, getInventoryParameter.IncludeAlternateInventory);

                inventoryResult.Inventories.Add(
                    product.Id,
                    new ProductInventory { QtyOnHand = qtyOnHand });
            }

            return inventoryResult;
        }

        /// <summary>
        /// Hands the quantity, product and warehouse to the provider and returns an empty result.
        /// </summary>
        public DecrementInventoryResult DecrementInventory(DecrementInventoryParameter decrementInventoryParameter)
        {
            inventoryProvider.DecrementQtyOnHand(decrementInventoryParameter.QtyToDecrement, decrementInventoryParameter.ProductId, decrementInventoryParameter.WarehouseId);

            return new DecrementInventoryResult();
        }

        /// <summary>
        /// Returns zero when there is no configuration data, when there is no SectionOption table,
        /// or when no option yields a tracked component.
        /// </summary>
        public decimal GetConfiguredQtyOnHand(IUnitOfWork unitOfWork, Product product, Guid? warehouseId, bool includeAlternateInventory, OrderLine orderLine = null, List<Guid> configuration = null)
        {
            decimal? qtyOnHand = null;

            var dataSet = orderLine == null ? productUtilities.Value.GetConfigDataSet(product) : orderLineUtilities.GetConfigDataSet(orderLine);
            if (dataSet == null || !dataSet.Tables.Contains("SectionOption"))
            {
                return decimal.Zero;
            }

            // Changes the in-memory rows: each option's Selected becomes whether its
            // SectionOptionId is in the list, so an empty list deselects every option.
            if (configuration != null)
            {
                foreach (DataRow optionDataRow in dataSet.Tables["SectionOption"].Rows)
                {
                    optionDataRow["Selected"] = configuration.Contains((Guid)optionDataRow["SectionOptionId"]);
                }
            }

            // Can be null, in which case every component product is loaded from the repository.
            var results = perRequestCacheManager.Value.Get<GetProductDataResult>("GetProductDataResult");

            foreach (DataRow optionDataRow in dataSet.Tables["SectionOption"].Rows)
            {
                // Fixed configurations count every option; otherwise options whose Selected is
                // DBNull or false are skipped.
                if (!product.IsFixedConfiguration && (optionDataRow["Selected"] == DBNull.Value || !Convert.ToBoolean(optionDataRow["Selected"])))
                {
                    continue;
                }

                // Options whose ProductId is not a Guid, DBNull included, are skipped.
                if (!(optionDataRow["ProductId"] is Guid productId))
                {
                    continue;
                }

                var lineProduct = results?.Products?.NullableGetValueOrDefault(productId) ?? unitOfWork.GetRepository<Product>().Get((Guid)productId);
                // Components that are missing or do not track inventory set no limit.
                if (lineProduct == null || !lineProduct.TrackInventory)
                {
                    continue;
                }

                // A Quantity that is not a decimal, DBNull included, counts as one.
                var optionQty = optionDataRow["Quantity"] as decimal? ?? decimal.One;

                // For example, 10 on hand with an option quantity of 3 gives floor(3.33) = 3
                // units; a quantity of zero makes the decimal division throw.
                var calculatedQtyOnHand = Math.Floor(inventoryProvider.GetQtyOnHand(lineProduct, warehouseId, includeAlternateInventory) / optionQty);

                // Keeps the minimum over components, so components that allow 3 and 5 units give
                // 3.
                qtyOnHand = qtyOnHand == null || qtyOnHand > calculatedQtyOnHand ? calculatedQtyOnHand : qtyOnHand;
            }

            // Null means no option qualified, which returns zero.
            return qtyOnHand ?? decimal.Zero;
        }
        #endregion
    }
}
