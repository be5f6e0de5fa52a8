/*
 * Sends an e-check payment for the amount still due when a cart is submitted with e-check account
 * details, then continues the handler chain. A non-submitted cart, a missing account number or a
 * non-positive amount due all pass through untouched. A failed gateway call returns an error
 * result and stops the chain. A successful call links the returned transaction record to the
 * order.
 */
using System;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Payments.Services;
using Jalnotec.Payments.Services.Parameters;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("ProcessECheckTransactions")]
    public sealed class ProcessECheckTransactions : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<IPaymentService> paymentService;
        private readonly ICustomerOrderUtilities customerOrderUtilities;

        public ProcessECheckTransactions(Lazy<IPaymentService> paymentService, ICustomerOrderUtilities customerOrderUtilities)
        {
            this.paymentService = paymentService;
            this.customerOrderUtilities = customerOrderUtilities;
        }

        /// <summary>
        /// 2850 lies between the card handler's 2800 and tax posting's 2900 among this document's
        /// orders.
        /// </summary>
        public override int Order => 2850;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!string.Equals(parameter.Status, "Submitted", System.StringComparison.OrdinalIgnoreCase))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cart = result.GetCartResult.Cart;

            decimal orderTotalDue;

            // Conditions are evaluated left to right, so the amount due is computed and assigned
            // only when e-check details with an account number are present.
            if (parameter.ECheck == null || parameter.ECheck.AccountNumber.IsBlank() || (orderTotalDue = customerOrderUtilities.GetOrderTotalDue(cart)) <= decimal.Zero)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var service = paymentService.Value;
            // Always an ECheck transaction, with no sale or authorization choice and no
            // authorization increase; the amount is rounded to currency precision.
            var addPaymentTransactionResult = service.AddPaymentTransaction(new AddPaymentTransactionParameter
            {
                TransactionType = Core.Plugins.PaymentGateway.TransactionType.ECheck,
                ReferenceNumber = cart.OrderNumber,
                CurrencyCode = cart.Currency?.CurrencyCode ?? string.Empty,
                ECheck = parameter.ECheck,
                Amount = NumberHelper.RoundCurrency(orderTotalDue),
                OverridePaymentGatewaySettings = parameter.OverridePaymentGatewaySettings,
            });

            if (addPaymentTransactionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, addPaymentTransactionResult.SubCode, addPaymentTransactionResult.Message);
            }

            if (addPaymentTransactionResult.CreditCardTransaction != null)
            {
                addPaymentTransactionResult.CreditCardTransaction.CustomerOrderId = cart.Id;
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
