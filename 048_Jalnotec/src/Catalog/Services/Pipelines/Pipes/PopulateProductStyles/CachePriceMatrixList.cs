/*
 * When prices are requested and the pricing service setting is "Generic", loads the price matrix
 * rows that can apply to the styled children for the current bill-to and ship-to. It caches them
 * per request under "ChildPriceMatrixList" and never changes the result. Both dependencies are
 * Lazy, so the pricing settings are created only past the GetPrices check, and the matrix
 * utilities only when both checks pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
	public sealed class CachePriceMatrixList : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private System.Lazy<IPriceMatrixUtilities> _priceMatrixUtilities;
        private System.Lazy<PricingSettings> _pricingSettings;

        public CachePriceMatrixList(System.Lazy<IPriceMatrixUtilities> priceMatrixUtilities, System.Lazy<PricingSettings> pricingSettings)
        {
            this._priceMatrixUtilities = priceMatrixUtilities;
            this._pricingSettings = pricingSettings;
        }

        public int Order => 700;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            // Checked first, so a request without prices never resolves the Lazy pricing settings.
            if (!parameter.GetPrices)
            {
                return result;
            }

            if (!this._pricingSettings.Value.Service.EqualsIgnoreCase("Generic"))
            {
                return result;
            }

            // Product key parts come from the already filtered StyledChildren, and the customer
            // key parts are then built from them together with the bill-to and ship-to.
            List<string> productKeyParts = this._priceMatrixUtilities.Value.GetProductKeyParts(result.StyledChildren);
            List<string> customerKeyParts = this._priceMatrixUtilities.Value.GetCustomerKeyParts(parameter.SiteContext.BillTo, parameter.SiteContext.ShipTo, productKeyParts);
            // A row is kept only when both its product key part and its customer key part are in
            // the computed lists; the query runs untracked and is materialized immediately.
            List<PriceMatrix> childPriceMatrixList = unitOfWork.GetRepository<PriceMatrix>().GetTableAsNoTracking().WhereContains(o => o.ProductKeyPart, productKeyParts).WhereContains(o => o.CustomerKeyPart, customerKeyParts).ToList();

            parameter.PerRequestCacheManager.Add("ChildPriceMatrixList", childPriceMatrixList);
            return result;
        }
    }
}
