/*
 * Base for external pricing services that price products through a PricingService and can attach
 * inventory from an InventoryService. Both services are supplied by derived types. The batch
 * overload first loads the price matrix rows for the requested products and the current customer
 * into the per-request cache, then fetches inventory once, then prices each product. Products that
 * fail to price are logged and left out rather than stopping the batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Common.Logging;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Inventory;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.RealTimePricing.SystemSettings;

namespace Jalnotec.RealTimePricing.Services
{
    public abstract class PriceMatrixExternalPricingServiceBase : ExternalPricingServiceBase
    {
        /// <summary>
        /// Lazy, so the per-request cache is only resolved when a batch is priced.
        /// </summary>
        protected readonly Lazy<IPerRequestCacheManager> PerRequestCacheManager;

        protected readonly Lazy<IPriceMatrixUtilities> PriceMatrixUtilities;

        protected PriceMatrixExternalPricingServiceBase(IUnitOfWorkFactory unitOfWorkFactory, RealTimePricingSettings realTimePricingSettings, Lazy<IPerRequestCacheManager> perRequestCacheManager, Lazy<IPriceMatrixUtilities> priceMatrixUtilities)
            : base(unitOfWorkFactory, realTimePricingSettings)
        {
            this.PerRequestCacheManager = perRequestCacheManager;
            this.PriceMatrixUtilities = priceMatrixUtilities;
        }

        /// <summary>
        /// This class never assigns PricingService. If it is null, every pricing call throws, and
        /// the exception is caught and logged.
        /// </summary>
        protected IPricingService PricingService { get; set; }

        protected IInventoryService InventoryService { get; set; }

        public override PricingServiceResult GetPrice(PricingServiceParameter pricingServiceParameter)
        {
            try
            {
                var pricingServiceResult = this.PricingService.CalculatePrice(pricingServiceParameter);

                if (this.InventoryService != null)
                {
                    // The single-product path asks for inventory for only this product.
                    pricingServiceResult.GetInventoryResult = this.InventoryService.GetInventory(new GetInventoryParameter
                    {
                        ProductIds = new List<Guid>
                                            {
                                               pricingServiceParameter.ProductId
                                            },
                    });
                }

                return pricingServiceResult;
            }
            catch (Exception ex)
            {
                // Failures are logged at Info level and reported by returning null instead of
                // throwing.
                LogHelper.For(this).Info("Unable to calculate price for product " + pricingServiceParameter.ProductId, ex);
            }

            return null;
        }

        public override IDictionary<PricingServiceParameter, PricingServiceResult> GetPrice(ICollection<PricingServiceParameter> pricingServiceParameters)
        {
            // ServiceDelay is in seconds, and Math.Abs makes a negative setting delay too. For
            // example, -3 gives 3000 ms. Zero means no delay.
            System.Threading.Thread.Sleep(Math.Abs(this.RealTimePricingSettings.ServiceDelay) * 1000);
            var productIds = pricingServiceParameters.Select(o => o.ProductId).ToList();

            // Runs before any CalculatePrice call, so the matrix rows are already in the
            // per-request cache when pricing starts.
            this.GetAndCachePriceMatrices(productIds);

            GetInventoryResult getInventoryResult = null;

            if (this.InventoryService != null)
            {
                // One inventory call covers the whole batch, and the same result object is
                // attached to every priced product.
                getInventoryResult = this.InventoryService.GetInventory(new GetInventoryParameter
                {
                    ProductIds = productIds,
                });
            }

            var returnResults = new Dictionary<PricingServiceParameter, PricingServiceResult>();

            foreach (var pricingServiceParameter in pricingServiceParameters)
            {
                try
                {
                    var pricingServiceResult = this.PricingService.CalculatePrice(pricingServiceParameter);

                    if (getInventoryResult != null)
                    {
                        pricingServiceResult.GetInventoryResult = getInventoryResult;
                    }

                    // Add throws on a duplicate parameter. The catch logs it, and the duplicate is
                    // left out.
                    returnResults.Add(pricingServiceParameter, pricingServiceResult);
                }
                catch (Exception ex)
                {
                    // A product that fails is logged and left out, so the returned dictionary can
                    // have fewer entries than the input.
                    LogHelper.For(this).Info("Unable to calculate price for product " + pricingServiceParameter.ProductId, ex);
                }
            }

            return returnResults;
        }

        private void GetAndCachePriceMatrices(IEnumerable<Guid> productIds)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            var siteContext = SiteContext.Current;

            // Loads only the requested products. Their key parts decide which matrix rows apply.
            var products = unitOfWork.GetRepository<Product>().GetTableAsNoTracking().WhereContains(o => o.Id, productIds).ToList();

            var productKeyParts = this.PriceMatrixUtilities.Value.GetProductKeyParts(products);
            var customerKeyParts = this.PriceMatrixUtilities.Value.GetCustomerKeyParts(siteContext.BillTo, siteContext.ShipTo, productKeyParts);

            // A row must match both a product key part and a customer key part taken from the
            // current bill-to and ship-to.
            var priceMatrices = unitOfWork.GetRepository<PriceMatrix>().GetTableAsNoTracking()
                .WhereContains(o => o.ProductKeyPart, productKeyParts.AsEnumerable())
                .WhereContains(o => o.CustomerKeyPart, customerKeyParts.AsEnumerable())
                .ToList();

            // "PriceMatrixList" is shared by every batch in the same request.
            var priceMatrixList = this.PerRequestCacheManager.Value.Get<List<PriceMatrix>>("PriceMatrixList");

            if (priceMatrixList == null)
            {
                // The first batch in a request stores its list and returns.
                this.PerRequestCacheManager.Value.Add("PriceMatrixList", priceMatrices);
                return;
            }

            // Later batches append to the cached list in place. Rows are not deduplicated, so
            // asking for the same products twice adds the same rows again.
            priceMatrixList.AddRange(priceMatrices);
        }
    }
}
