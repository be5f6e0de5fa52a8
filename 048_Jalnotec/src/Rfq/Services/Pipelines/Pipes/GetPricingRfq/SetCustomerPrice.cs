/*
 * Sets the customer price on the RFQ DTO from the first product price in the stored pricing
 * result, then formats it in the request currency for display. It needs GetProductPricing to have
 * stored its result first.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Rfq.Services.Pipelines.Parameters;
using Jalnotec.Rfq.Services.Pipelines.Results;
using System.Linq;

namespace Jalnotec.Rfq.Services.Pipelines.Pipes.GetPricingRfq
{
    public sealed class SetCustomerPrice : IPipe<GetPricingRfqParameter, GetPricingRfqResult>
    {
        private ICurrencyFormatProvider currencyFormatProvider;

        public SetCustomerPrice(ICurrencyFormatProvider currencyFormatProvider)
        {
            this.currencyFormatProvider = currencyFormatProvider;
        }

        public int Order => 300;

        public GetPricingRfqResult Execute(IUnitOfWork unitOfWork, GetPricingRfqParameter parameter, GetPricingRfqResult result)
        {
            // Only the first entry is read because GetProductPricing requests a single product.
            // First() throws if the collection is empty.
            var productPrice = result.GetProductPricingResult.ProductPriceDtos.First().Value;

            // The first regular break price takes priority whenever any breaks exist. For example,
            // breaks [9.50, 9.00] with UnitRegularPrice 10 give 9.50, while null or empty breaks
            // give 10.
            result.PricingRfq.CustomerPrice = productPrice.UnitRegularBreakPrices != null && productPrice.UnitRegularBreakPrices.Count > 0
                ? productPrice.UnitRegularBreakPrices[0].BreakPrice
                : productPrice.UnitRegularPrice;

            result.PricingRfq.CustomerPriceDisplay = this.currencyFormatProvider.GetString(
                result.PricingRfq.CustomerPrice,
                parameter.Currency);

            return result;
        }
    }
}
