/*
 * Sets the list price and its display string on the RFQ DTO. Products flagged with a configuration
 * object take the quote line's unit net price. All others take the stored pricing result, using
 * the same first-break-or-unit rule as the customer price.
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
    public sealed class SetListPrice : IPipe<GetPricingRfqParameter, GetPricingRfqResult>
    {
        private ICurrencyFormatProvider currencyFormatProvider;

        public SetListPrice(ICurrencyFormatProvider currencyFormatProvider)
        {
            this.currencyFormatProvider = currencyFormatProvider;
        }

        public int Order => 400;

        public GetPricingRfqResult Execute(IUnitOfWork unitOfWork, GetPricingRfqParameter parameter, GetPricingRfqResult result)
        {
            // The flag comes from CreatePricingRfq. In this branch the pricing result is never
            // read, so the list price follows whatever net price the quote line already holds.
            if (result.PricingRfq.HasAdvancedConfiguration)
            {
                result.PricingRfq.ListPrice = parameter.QuoteLine.UnitNetPrice;
            }
            else
            {
                var productPrice = result.GetProductPricingResult.ProductPriceDtos.First().Value;

                // For example, list breaks [20, 18] give 20, and null or empty breaks fall back to
                // UnitListPrice.
                result.PricingRfq.ListPrice = productPrice.UnitListBreakPrices != null && productPrice.UnitListBreakPrices.Count > 0
                    ? productPrice.UnitListBreakPrices[0].BreakPrice
                    : productPrice.UnitListPrice;
            }

            result.PricingRfq.ListPriceDisplay = this.currencyFormatProvider.GetString(
                result.PricingRfq.ListPrice,
                parameter.Currency);

            return result;
        }
    }
}
