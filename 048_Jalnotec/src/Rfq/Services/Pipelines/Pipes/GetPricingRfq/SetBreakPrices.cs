/*
 * Builds the starting price break list for a quote line's RFQ pricing. The product's regular unit
 * break prices are copied with currency-formatted display text. Without them, a single break at
 * quantity one uses the product's regular unit price.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Rfq.Services.Pipelines.Parameters;
using Jalnotec.Rfq.Services.Pipelines.Results;

namespace Jalnotec.Rfq.Services.Pipelines.Pipes.GetPricingRfq
{
    public sealed class SetBreakPrices : IPipe<GetPricingRfqParameter, GetPricingRfqResult>
    {
        private readonly ICurrencyFormatProvider currencyFormatProvider;

        public SetBreakPrices(ICurrencyFormatProvider currencyFormatProvider)
        {
            this.currencyFormatProvider = currencyFormatProvider;
        }

        public int Order { get { return 700; } }

        public GetPricingRfqResult Execute(IUnitOfWork unitOfWork, GetPricingRfqParameter parameter, GetPricingRfqResult result)
        {
            // The list is replaced rather than appended to, so repeated runs cannot duplicate
            // breaks.
            result.PricingRfq.PriceBreaks = [];

            if (parameter.Product.Pricing?.UnitRegularBreakPrices != null && parameter.Product.Pricing.UnitRegularBreakPrices.Count > 0)
            {
                foreach (BreakPriceDto priceBreak in parameter.Product.Pricing.UnitRegularBreakPrices)
                {
                    result.PricingRfq.PriceBreaks.Add(new BreakPriceDto
                    {
                        BreakQty = priceBreak.BreakQty,
                        BreakPrice = priceBreak.BreakPrice,
                        BreakPriceDisplay = this.currencyFormatProvider.GetString(priceBreak.BreakPrice, parameter.Currency)
                    });
                }
            }
            else
            {
                // The line's net price is used only when the product has no Pricing object at all.
                decimal unitNetPrice = parameter.Product.Pricing?.UnitRegularPrice ?? parameter.QuoteLine.UnitNetPrice;

                result.PricingRfq.PriceBreaks.Add(new BreakPriceDto
                {
                    BreakQty = decimal.One,
                    BreakPrice = unitNetPrice
                });
            }

            return result;
        }
    }
}
