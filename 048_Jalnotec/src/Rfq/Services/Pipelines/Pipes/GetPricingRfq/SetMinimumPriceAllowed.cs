/*
 * Computes the lowest unit price a salesperson may quote. The higher of a discount floor and a
 * margin floor is used, then rounded to cents and formatted in the quote currency.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Rfq.Services.Pipelines.Parameters;
using Jalnotec.Rfq.Services.Pipelines.Results;

namespace Jalnotec.Rfq.Services.Pipelines.Pipes.GetPricingRfq
{
    public sealed class SetMinimumPriceAllowed : IPipe<GetPricingRfqParameter, GetPricingRfqResult>
    {
        private readonly ICurrencyFormatProvider currencyFormatProvider;

        public SetMinimumPriceAllowed(ICurrencyFormatProvider currencyFormatProvider)
        {
            this.currencyFormatProvider = currencyFormatProvider;
        }

        public int Order { get { return 800; } }

        public GetPricingRfqResult Execute(IUnitOfWork unitOfWork, GetPricingRfqParameter parameter, GetPricingRfqResult result)
        {
            decimal lowestPriceByMinMargin;
            decimal lowestPriceByMaxDiscount;

            // With an advanced configuration, the discount applies to the line's net price and no
            // margin floor is used.
            if (result.PricingRfq.HasAdvancedConfiguration)
            {
                lowestPriceByMaxDiscount = parameter.Salesperson.MaxDiscountPercent > 0 ? (1 - parameter.Salesperson.MaxDiscountPercent / 100) * parameter.QuoteLine.UnitNetPrice : 0;
                lowestPriceByMinMargin = 0;
            }
            else
            {
                // Discount example: 10% maximum on a customer price of 100 gives 90. Margin
                // example: a unit cost of 60 at a 25% minimum margin gives 60/0.75 = 80. A zero
                // setting gives a zero floor.
                lowestPriceByMaxDiscount = parameter.Salesperson.MaxDiscountPercent > 0 ? (1 - parameter.Salesperson.MaxDiscountPercent / 100) * result.PricingRfq.CustomerPrice : 0;
                lowestPriceByMinMargin = result.PricingRfq.UnitCost > 0 && parameter.Salesperson.MinMarginAllowed > 0 ? result.PricingRfq.UnitCost / (1 - parameter.Salesperson.MinMarginAllowed / 100) : 0;
            }

            // The larger floor wins, so 90 in the example. If both floors are negative, the
            // earlier MinimumPriceAllowed is kept.
            if (lowestPriceByMinMargin >= 0 || lowestPriceByMaxDiscount >= 0)
            {
                result.PricingRfq.MinimumPriceAllowed = lowestPriceByMinMargin > lowestPriceByMaxDiscount ? lowestPriceByMinMargin : lowestPriceByMaxDiscount;
            }

            // Midpoint values round away from zero, so 12.345 becomes 12.35.
            result.PricingRfq.MinimumPriceAllowed =
                Math.Round(result.PricingRfq.MinimumPriceAllowed, 2, MidpointRounding.AwayFromZero);

            result.PricingRfq.MinimumPriceAllowedDisplay = this.currencyFormatProvider.GetString(result.PricingRfq.MinimumPriceAllowed, parameter.Currency);

            return result;
        }
    }
}
