/*
 * Resolves the bill-to and ship-to customers for a new cart from ids given in the add-cart
 * parameter, and stores both on the result for later handlers. A request with neither id is passed
 * on unchanged. A request with only one of the two ids is rejected. With both ids, the bill-to is
 * fetched first, and the ship-to is then fetched under that bill-to. The chain continues only if
 * both lookups succeed.
 */
using System;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Parameters;

namespace Jalnotec.Cart.Services.Handlers.AddCartHandler
{
    [DependencyName("GetCustomerFromParameter")]
    public sealed class GetCustomerFromParameter : HandlerBase<AddCartParameter, AddCartResult>
    {
        #region Dependencies

        /// <summary>
        /// Wrapped in Lazy, so the customer service is only created on the first .Value access;
        /// requests that return early never create it.
        /// </summary>
        private Lazy<ICustomerService> customerService;

        #endregion

        public GetCustomerFromParameter(Lazy<ICustomerService> customerService)
        {
            this.customerService = customerService;
        }
        
        public override int Order => 600;
        
        public override AddCartResult Execute(IUnitOfWork unitOfWork, AddCartParameter parameter, AddCartResult result)
        {
            // Neither id set: this handler has nothing to resolve and leaves BillTo and ShipTo
            // untouched.
            if (!parameter.BillToId.HasValue && !parameter.ShipToId.HasValue)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Exactly one id set counts as mixing; for example BillToId set with ShipToId null
            // returns AddToCartMixingCustomerTo and no later handler in the chain runs.
            if (!parameter.BillToId.HasValue || !parameter.ShipToId.HasValue)
            {
                return this.CreateErrorServiceResult(result, SubCode.AddToCartMixingCustomerTo, Core.Providers.MessageProvider.Current.Cart_AlternateCart_NotSpecifiedCustomerOrShipTo);
            }

            var getBillToParameter = new GetBillToParameter
            {
                BillToId = parameter.BillToId.Value
            };
            var billToResult = this.customerService.Value.GetBillTo(getBillToParameter);
            if (billToResult.ResultCode != ResultCode.Success)
            {
                // Passes the customer service's own sub code and message through, so the caller
                // sees why the bill-to lookup failed.
                return this.CreateErrorServiceResult(result, billToResult.SubCode, billToResult.Message);
            }

            result.BillTo = billToResult.BillTo;

            var getShipToParameter = new GetShipToParameter
            {
                BillToId = result.BillTo.Id,
                ShipToId = parameter.ShipToId.Value
            };
            var shipToResult = this.customerService.Value.GetShipTo(getShipToParameter);
            if (shipToResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, shipToResult.SubCode, shipToResult.Message);
            }

            // Both customers are set only when both lookups succeed; a failed ship-to lookup still
            // leaves result.BillTo set from the earlier step.
            result.ShipTo = shipToResult.ShipTo;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
