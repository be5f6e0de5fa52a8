/*
 * Updates the cart's ship-to when the request asks for a different one, or when RecalculateCart is
 * already raised. The ship-to is loaded for the cart's current customer through the customer
 * service. Otherwise, unless the request status is QuoteProposed, the existing ship-to is
 * reapplied. Whenever RecalculateCart is set, restricted products are removed and the outcome is
 * recorded on the result.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Data.Entities;

    [DependencyName("UpdateCartSetShipToHandler")]
    public class UpdateCartSetShipToHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly Lazy<ICustomerOrderUtilities> CustomerOrderUtilities;

        protected readonly Lazy<ICustomerService> CustomerService;

        public UpdateCartSetShipToHandler(Lazy<ICustomerService> customerService, Lazy<ICustomerOrderUtilities> customerOrderUtilities)
        {
            this.CustomerService = customerService;
            this.CustomerOrderUtilities = customerOrderUtilities;
        }

        public override int Order => 650;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var cart = result.GetCartResult.Cart;
            
            // RecalculateCart forces a reload even for the same ship-to id, because the bill-to
            // handler may have changed cart.Customer, whose id is used as BillToId in the lookup.
            if (parameter.ShipToId.HasValue && (parameter.ShipToId.Value != cart.ShipTo.Id || result.RecalculateCart))
            {
                var getShipToResult = this.CustomerService.Value.GetShipTo(new GetShipToParameter { BillToId = cart.Customer.Id, ShipToId = parameter.ShipToId.Value });
                if (getShipToResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, getShipToResult.SubCode, getShipToResult.Message);
                }

                this.SetCartShipTo(cart, getShipToResult.ShipTo);
                // This flag is raised here too, so the restricted-product pass below runs and the
                // ship-via handler reprices.
                result.RecalculateCart = true;
            }
            else if (!parameter.Status.EqualsIgnoreCase("QuoteProposed"))
            {
                cart.ShipTo = cart.ShipTo;
                this.CustomerOrderUtilities.Value.SetShipTo(cart, cart.ShipTo);
            }

            if (result.RecalculateCart)
            {
                result.IsRestrictedProductRemovedFromCart = this.CustomerOrderUtilities.Value.RemoveRestrictedProductsFromCart(cart);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        protected virtual void SetCartShipTo(CustomerOrder cart, Customer shipTo)
        {
            var websiteDto = SiteContext.Current.WebsiteDto;

            cart.ShipTo = shipTo;
            this.CustomerOrderUtilities.Value.SetShipTo(cart, cart.ShipTo);

            var warehouseDto = SiteContext.Current.WarehouseDto;
            // With no current warehouse, the ship-to is set but the warehouse and ship site on the
            // cart and its lines stay unchanged.
            if (warehouseDto == null)
            {
                return;
            }

            // The default ship site comes from the site context's website when present, and
            // otherwise from the cart's website. A non-blank warehouse ship site overrides it.
            var shipSite = websiteDto == null ? cart.Website.DefaultShipSite : websiteDto.DefaultShipSite;
            if (!warehouseDto.ShipSite.IsBlank())
            {
                shipSite = warehouseDto.ShipSite;
            }

            cart.DefaultWarehouseId = warehouseDto.Id;

            // Every line is moved onto the current warehouse and the chosen ship site.
            foreach (var orderLine in cart.OrderLines)
            {
                orderLine.WarehouseId = warehouseDto.Id;
                orderLine.ShipSite = shipSite;
            }
        }
    }
}
