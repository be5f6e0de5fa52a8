/*
 * Switches the cart's bill-to customer when the request names a different one, and otherwise
 * reapplies the current customer while keeping the cart's currency. A bill-to change is accepted
 * only together with a ship-to id. The bill-to is loaded through the customer service and set on
 * the cart, and RecalculateCart is raised so that the ship-to and ship-via handlers reload the
 * ship-to and reprice. Any failure returns an error result without calling the next handler.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;

    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;

    [DependencyName("UpdateCartSetCustomerHandler")]
    public class UpdateCartSetCustomerHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly Lazy<ICustomerOrderUtilities> CustomerOrderUtilities;
        
        protected readonly Lazy<ICustomerService> CustomerService;

        public UpdateCartSetCustomerHandler(Lazy<ICustomerService> customerService, Lazy<ICustomerOrderUtilities> customerOrderUtilities)
        {
            this.CustomerService = customerService;
            this.CustomerOrderUtilities = customerOrderUtilities;
        }

        public override int Order => 550;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var cart = result.GetCartResult.Cart;

            // A bill-to id equal to the cart's current customer id takes the else branch, just as
            // a missing one does.
            if (parameter.BillToId.HasValue && parameter.BillToId.Value != cart.Customer.Id)
            {
                if (!parameter.ShipToId.HasValue)
                {
                    // Without a ship-to id, the new bill-to is rejected before any lookup is made.
                    return this.CreateErrorServiceResult(result, SubCode.PleaseSelectAShipToLocation, MessageProvider.Current.SignInInfo_InvalidCustomerOrShipTo);
                }

                var getBillToResult = this.CustomerService.Value.GetBillTo(new GetBillToParameter { BillToId = parameter.BillToId.Value });
                if (getBillToResult.ResultCode != ResultCode.Success)
                {
                    // The customer service's own sub-code and message are passed through
                    // unchanged.
                    return this.CreateErrorServiceResult(result, getBillToResult.SubCode, getBillToResult.Message);
                }

                cart.Customer = getBillToResult.BillTo;
                this.CustomerOrderUtilities.Value.SetBillTo(cart, cart.Customer);
                result.RecalculateCart = true;
            }
            else
            {
                // CurrencyId is saved and written back so the cart keeps its currency even if
                // SetBillTo changes it.
                var currency = cart.CurrencyId;
                cart.Customer = cart.Customer;
                this.CustomerOrderUtilities.Value.SetBillTo(cart, cart.Customer);
                cart.CurrencyId = currency;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
