/*
 * Copies money totals, the currency symbol and the requested delivery and pickup dates from the
 * cart onto the result, using the customer order utilities for subtotals, shipping and tax. Its
 * Order of 1900 is above those of CalculateShipping (1700) and CalculateTaxes (1800), whose
 * pricing calls receive the same cart these totals are read from.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartHandler
{
    using System;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;

    [DependencyName(nameof(PopulateTotals))]
    public sealed class PopulateTotals : HandlerBase<GetCartParameter, GetCartResult>
    {
        private readonly Lazy<ICustomerOrderUtilities> customerOrderUtilities;

        public PopulateTotals(Lazy<ICustomerOrderUtilities> customerOrderUtilities)
        {
            this.customerOrderUtilities = customerOrderUtilities;
        }

        public override int Order => 1900;

        public override GetCartResult Execute(IUnitOfWork unitOfWork, GetCartParameter parameter, GetCartResult result)
        {
            result.OrderSubTotal = customerOrderUtilities.Value.GetOrderSubTotal(result.Cart);
            result.OrderSubTotalWithOutProductDiscounts = customerOrderUtilities.Value.GetOrderSubTotalWithOutProductDiscounts(result.Cart);
            // The grand total is read directly from the cart's OrderTotal rather than computed by
            // the utilities.
            result.OrderGrandTotal = result.Cart.OrderTotal;
            result.ShippingAndHandling = customerOrderUtilities.Value.GetShippingAndHandling(result.Cart);
            result.TotalTax = customerOrderUtilities.Value.GetTotalTax(result.Cart);
            // A cart without its own currency falls back to the symbol of the site context's
            // currency.
            result.CurrencySymbol = result.Cart.Currency != null ? result.Cart.Currency.CurrencySymbol : SiteContext.Current.CurrencyDto.CurrencySymbol;
            result.RequestedDeliveryDate = result.Cart.RequestedDeliveryDate;
            result.RequestedPickupDate = result.Cart.RequestedPickupDate;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
