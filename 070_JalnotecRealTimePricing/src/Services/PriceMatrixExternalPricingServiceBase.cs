/*
 * Base for external pricing services that pass price calculation to a PricingService and,
 * optionally, stock lookup to an InventoryService, both set by subclasses. The single-product
 * GetPrice prices one product and returns null on any exception. The batch GetPrice waits
 * ServiceDelay seconds, caches the matching price matrix rows per request under PriceMatrixList,
 * and makes one inventory call for all products. It then prices each product, leaving out any that
 * throw. PricingService must be set before either GetPrice runs; InventoryService may stay null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.RealTimePricing.SystemSettings;

namespace Jalnotec.RealTimePricing.Services
{
    using Jalnotec.Core.Interfaces.Plugins.Pricing;

    public abstract class PriceMatrixExternalPricingServiceBase : ExternalPricingServiceBase
    {
        /// <summary>
        /// Both are Lazy, so they are only resolved when GetAndCachePriceMatrices first uses them.
        /// </summary>
        protected readonly Lazy<IPerRequestCacheManager> PerRequestCacheManager;
        protected readonly Lazy<IPriceMatrixUtilities> PriceMatrixUtilities;

        protected IPricingService PricingService { get; set; }

        protected IInventoryService InventoryService { get; set; }

        protected PriceMatrixExternalPricingServiceBase(
            IUnitOfWorkFactory unitOfWorkFactory,
            RealTimePricingSettings realTimePricingSettings,
            Lazy<IPerRequestCacheManager> perRequestCacheManager,
            Lazy<IPriceMatrixUtilities> priceMatrixUtilities)
            : base(unitOfWorkFactory, realTimePricingSettings)
        {
            this.PerRequestCacheManager = perRequestCacheManager;
            this.PriceMatrixUtilities = priceMatrixUtilities;
        }

        public override PricingServiceResult GetPrice(PricingServiceParameter pricingServiceParameter)
        {
            try
            {
                PricingServiceResult pricingServiceResult = this.PricingService.CalculatePrice(pricingServiceParameter);
                if (this.InventoryService != null)
                {
                    pricingServiceResult.GetInventoryResult = this.InventoryService.GetInventory(new GetInventoryParameter()
                    {
                        ProductIds = new List<Guid>()
                        {
                            pricingServiceParameter.ProductId
                        }
                    });
                }
                return pricingServiceResult;
            }
            catch (Exception ex)
            {
                // Failures are logged at Info level and reported as a null result instead of being
                // rethrown.
                LogHelper.For(this).Info("Unable to calculate price for product " + pricingServiceParameter.ProductId.ToString(), ex, null);
            }
            return null;
        }

        public override IDictionary<PricingServiceParameter, PricingServiceResult> GetPrice(ICollection<PricingServiceParameter> pricingServiceParameters)
        {
            // Math.Abs makes a negative setting delay too: ServiceDelay -2 or 2 blocks the thread
            // for 2000 ms, and 0 means no wait.
            Thread.Sleep(Math.Abs(this.RealTimePricingSettings.ServiceDelay) * 1000);
            List<Guid> list = pricingServiceParameters.Select(o => o.ProductId).ToList();
            // This runs before any CalculatePrice call, so this batch's matrix rows are already in
            // the per-request cache.
            this.GetAndCachePriceMatrices(list);
            GetInventoryResult inventoryResult = null;
            if (this.InventoryService != null)
                inventoryResult = this.InventoryService.GetInventory(new GetInventoryParameter()
                {
                    ProductIds = list
                });
            Dictionary<PricingServiceParameter, PricingServiceResult> dictionary = new Dictionary<PricingServiceParameter, PricingServiceResult>();
            foreach (PricingServiceParameter serviceParameter in pricingServiceParameters)
            {
                try
                {
                    PricingServiceResult pricingServiceResult = this.PricingService.CalculatePrice(serviceParameter);
                    // The same inventory result, covering every product in the batch, is attached
                    // to each price.
                    if (inventoryResult != null)
                        pricingServiceResult.GetInventoryResult = inventoryResult;
                    // A parameter whose calculation throws is logged and left out, so the
                    // dictionary can hold fewer entries than were requested.
                    dictionary.Add(serviceParameter, pricingServiceResult);
                }
                catch (Exception ex)
                {
                    LogHelper.For(this).Info("Unable to calculate price for product " + serviceParameter.ProductId.ToString(), ex, null);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Loads the Product rows for the ids and asks the matrix utilities for product key parts,
        /// and for customer key parts from the current bill-to and ship-to. It then reads, without
        /// tracking, the price matrix rows matching both key sets.
        /// </summary>
        private void GetAndCachePriceMatrices(IEnumerable<Guid> productIds)
        {
            IUnitOfWork unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            ISiteContext current = Jalnotec.Core.Context.SiteContext.Current;
            List<Product> products = unitOfWork.GetRepository<Product>().GetTableAsNoTracking().WhereContains(o => o.Id, productIds).ToList();
            List<string> productKeyParts = this.PriceMatrixUtilities.Value.GetProductKeyParts(products);
            List<string> customerKeyParts = this.PriceMatrixUtilities.Value.GetCustomerKeyParts(current.BillTo, current.ShipTo, productKeyParts);
            List<PriceMatrix> priceMatrices = unitOfWork.GetRepository<PriceMatrix>().GetTableAsNoTracking().WhereContains(o => o.ProductKeyPart, productKeyParts).WhereContains(o => o.CustomerKeyPart, customerKeyParts).ToList();
            // The first call in a request stores the list. Later calls append to the list the
            // cache returned, so rows from earlier batches in the same request remain.
            List<PriceMatrix> value = this.PerRequestCacheManager.Value.Get<List<PriceMatrix>>("PriceMatrixList");
            if (value == null)
            {
                this.PerRequestCacheManager.Value.Add("PriceMatrixList", priceMatrices);
            }
            else
            {
                value.AddRange(priceMatrices);
            }
        }
    }
}
