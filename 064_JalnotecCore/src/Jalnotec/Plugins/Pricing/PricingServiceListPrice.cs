/*
 * Registers the list-price strategy under the name "List Price", the value that UseListPrice
 * checks. Its calculation takes the base class's basic list/sale price, already scaled, converted
 * and configured. It then adds display strings, extended totals and VAT figures in the parameter's
 * currency. It needs no subclass price calculations or matrix.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Plugins.Pricing
{
    [DependencyName("List Price")]
    public sealed class PricingServiceListPrice : PricingServiceBase
    {
        public PricingServiceListPrice(
            IUnitOfWorkFactory unitOfWorkFactory,
            ICurrencyFormatProvider currencyFormatProvider,
            IOrderLineUtilities orderLineUtilities,
            IPricingServiceFactory pricingServiceFactory,
            PricingSettings pricingSettings)
            : base(unitOfWorkFactory, currencyFormatProvider, orderLineUtilities, pricingServiceFactory, pricingSettings)
        {
        }

        public override PricingServiceResult ProcessPriceCalculation(PricingServiceParameter pricingServiceParameter)
        {
            // Display, extended and VAT values all read the unit prices, so the basic price must
            // be computed first.
            var result = new PricingServiceResult();
            result = this.CalculateBasicPrice(pricingServiceParameter, result);

            // set display prices
            this.AddDisplayPrices(result, this.GetCurrency(pricingServiceParameter.CurrencyCode));
            // Extended prices use the quantity that InitializeFromParameter normalized, which is
            // at least 1 outside the order-line branch.
            this.AddExtendedPrices(pricingServiceParameter, result, this.GetCurrency(pricingServiceParameter.CurrencyCode));
            this.AddVatPrices(pricingServiceParameter, result, this.GetCurrency(pricingServiceParameter.CurrencyCode));

            return result;
        }
    }
}
