/*
 * Makes sure the cart has a bill-to set through the cart pipeline. With no bill-to in the request,
 * or one equal to the cart's current customer, it applies the current customer again. Otherwise it
 * requires a ship-to id, loads the requested bill-to through the customer service and applies it.
 * It then sets RecalculateCart. Any failing call returns its SubCode and message and ends the
 * chain.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services;
using Jalnotec.Customers.Services.Parameters;
using System;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("SetBillTo")]
    public sealed class SetBillTo : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<ICustomerService> customerService;
        /// <summary>
        /// Used on every path, so it is injected directly. customerService is Lazy because only a
        /// bill-to change needs it.
        /// </summary>
        private readonly ICartPipeline cartPipeline;

        public SetBillTo(Lazy<ICustomerService> customerService, ICartPipeline cartPipeline)
        {
            this.customerService = customerService;
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 700;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            var cart = result.GetCartResult.Cart;
            // Example: BillToId null, or equal to cart.Customer.Id, takes this branch, which
            // leaves RecalculateCart as it was.
            if (!parameter.BillToId.HasValue || parameter.BillToId.Value == cart.Customer.Id)
            {
                var setBillToResult = cartPipeline.SetBillTo(new SetBillToParameter { Cart = cart, BillTo = cart.Customer });

                if (setBillToResult.ResultCode != ResultCode.Success)
                {
                    return CreateErrorServiceResult(result, setBillToResult.SubCode, setBillToResult.Message);
                }

                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A bill-to change must come with a ship-to id. Only its presence is checked; its
            // value is not used in this handler.
            if (!parameter.ShipToId.HasValue)
            {
                return CreateErrorServiceResult(result, SubCode.Validation, MessageProvider.Current.SignInInfo_InvalidCustomerOrShipTo);
            }

            var getBillToResult = customerService.Value.GetBillTo(new GetBillToParameter { BillToId = parameter.BillToId.Value });
            if (getBillToResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, getBillToResult.SubCode, getBillToResult.Message);
            }

            var cartResult = cartPipeline.SetBillTo(new SetBillToParameter { Cart = cart, BillTo = getBillToResult.BillTo });

            if (cartResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, cartResult.SubCode, cartResult.Message);
            }

            // Set only on the changed bill-to path, after the pipeline reports success.
            result.RecalculateCart = true;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
