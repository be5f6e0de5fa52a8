/*
 * When prices are requested and the pricing service setting is "Generic", loads the price matrix
 * rows matching the result's products and the current bill-to and ship-to, then adds them to the
 * per-request cache entry "PriceMatrixList". The result itself is returned unchanged.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos
{
    public sealed class GetPriceMatrices : IPipe<CreateProductDtosParameter, CreateProductDtosResult>
    {
        private IPerRequestCacheManager perRequestCacheManager;
        private IPriceMatrixUtilities priceMatrixUtilities;
        private PricingSettings pricingSettings;

        public GetPriceMatrices(IPerRequestCacheManager perRequestCacheManager, IPriceMatrixUtilities priceMatrixUtilities, PricingSettings pricingSettings)
        {
            this.perRequestCacheManager = perRequestCacheManager;
            this.priceMatrixUtilities = priceMatrixUtilities;
            this.pricingSettings = pricingSettings;
        }

        public int Order => 450;

        public CreateProductDtosResult Execute(IUnitOfWork unitOfWork, CreateProductDtosParameter parameter, CreateProductDtosResult result)
        {
            // Either condition ends the pipe before any key parts are built or rows read.
            if (!parameter.GetPrices || this.pricingSettings.Service != "Generic")
            {
                return result;
            }

            var productKeyParts = this.priceMatrixUtilities.GetProductKeyParts(result.Products);
            // Customer key parts take the product key parts as input, so the product parts must be
            // computed first.
            var customerKeyParts = this.priceMatrixUtilities.GetCustomerKeyParts(SiteContext.Current.BillTo, SiteContext.Current.ShipTo, productKeyParts);

            // A row is kept only if both its product key part and its customer key part appear in
            // the computed lists.
            var priceMatrices = unitOfWork.GetRepository<PriceMatrix>().GetTableAsNoTracking()
                .WhereContains(o => o.ProductKeyPart, productKeyParts)
                .WhereContains(o => o.CustomerKeyPart, customerKeyParts)
                .ToList();

            // The first run in a request stores this list; a later run appends its rows to the
            // list the cache returns, without removing rows loaded before, so the entry can hold
            // rows for several product sets.
            var priceMatrixList = this.perRequestCacheManager.Get<List<PriceMatrix>>("PriceMatrixList");
            if (priceMatrixList == null)
            {
                this.perRequestCacheManager.Add("PriceMatrixList", priceMatrices);
            }
            else
            {
                priceMatrixList.AddRange(priceMatrices);
            }

            return result;
        }
    }
}
