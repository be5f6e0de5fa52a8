/*
 * Provides the "List Price" pricing service, selected by that dependency name, which uses only the
 * product's basic list and sale prices. After the base class has initialized the instance, it
 * computes unit prices with CalculateBasicPrice. It then adds formatted display strings and
 * quantity-extended totals, using the currency looked up from the parameter's currency code.
 */
namespace Jalnotec.Plugins.Pricing
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;

    [DependencyName(DependencyName)]
    public class PricingServiceBasic : PricingServiceBase
    {
        public const string DependencyName = "List Price";

        public PricingServiceBasic(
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
            var result = new PricingServiceResult();
            result = this.CalculateBasicPrice(pricingServiceParameter, result);

            // The currency is looked up by the code that initialization filled in; the same lookup
            // is repeated for the extended prices.
            this.AddDisplayPrices(result, this.GetCurrency(pricingServiceParameter.CurrencyCode));

            this.AddExtendedPrices(pricingServiceParameter, result, this.GetCurrency(pricingServiceParameter.CurrencyCode));

            return result;
        }
    }
}
