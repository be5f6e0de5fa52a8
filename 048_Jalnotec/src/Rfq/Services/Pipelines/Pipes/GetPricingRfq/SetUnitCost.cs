/*
 * Copies the product's unit cost onto the RFQ DTO and formats it in the request currency. It reads
 * parameter.Product rather than the quote line's product and does not touch the pricing result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Rfq.Services.Pipelines.Parameters;
using Jalnotec.Rfq.Services.Pipelines.Results;

namespace Jalnotec.Rfq.Services.Pipelines.Pipes.GetPricingRfq
{
    public sealed class SetUnitCost : IPipe<GetPricingRfqParameter, GetPricingRfqResult>
    {
        private ICurrencyFormatProvider currencyFormatProvider;

        public SetUnitCost(ICurrencyFormatProvider currencyFormatProvider)
        {
            this.currencyFormatProvider = currencyFormatProvider;
        }

        public int Order => 500;

        public GetPricingRfqResult Execute(IUnitOfWork unitOfWork, GetPricingRfqParameter parameter, GetPricingRfqResult result)
        {
            // A product with no Pricing object yields 0, which is still formatted and shown as a
            // cost.
            result.PricingRfq.UnitCost = parameter.Product.Pricing?.UnitCost ?? decimal.Zero;

            result.PricingRfq.UnitCostDisplay = this.currencyFormatProvider.GetString(
                result.PricingRfq.UnitCost,
                parameter.Currency);

            return result;
        }
    }
}
