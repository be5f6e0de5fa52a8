/*
 * Charges or authorizes the amount still due on a submitted cart through the payment service, and
 * can save the card as a payment profile. Execute skips the charge when there is no usable card or
 * profile, or when nothing is due. A failed transaction ends the chain with an error result, while
 * success continues to the next handler.
 */
using System;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Payments.Services;
using Jalnotec.Payments.Services.Parameters;

namespace Jalnotec.Cart.Services.Handlers
{
    [DependencyName("UpdateCartSubmitProcessCreditCardTransactionHandler")]
    public class UpdateCartSubmitProcessCreditCardTransactionHandler : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        protected readonly Lazy<IPaymentService> PaymentService;
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        protected readonly PaymentSettings PaymentSettings;

        public override int Order => 1300;

        public UpdateCartSubmitProcessCreditCardTransactionHandler(Lazy<IPaymentService> paymentService, ICustomerOrderUtilities customerOrderUtilities, PaymentSettings paymentSettings)
        {
            PaymentService = paymentService;
            CustomerOrderUtilities = customerOrderUtilities;
            PaymentSettings = paymentSettings;
        }

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var customerOrder = result.GetCartResult.Cart;

            // The charge is skipped when there is no card object, or when a non-PayPal payment has
            // neither a card number nor a stored payment profile.
            if (parameter.CreditCard == null || (!parameter.IsPayPal && (parameter.CreditCard.CardNumber.IsBlank() && parameter.PaymentProfileId.IsBlank())))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var totalDue = CustomerOrderUtilities.GetOrderTotalDue(customerOrder);
            // A total due of zero or less, for example after gift cards cover the order, needs no
            // card transaction.
            if (totalDue <= 0M)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // PayPal payments reuse the card object: the card type becomes "PayPal", the payer id
            // goes in the holder name and the token goes in the security code.
            if (parameter.IsPayPal)
            {
                parameter.CreditCard.CardType = "PayPal";
                parameter.CreditCard.CardHolderName = parameter.PayPalPayerId;
                parameter.CreditCard.SecurityCode = parameter.PayPalToken;
            }

            // The SubmitSaleTransaction setting chooses between a Sale and an Authorize
            // transaction. The currency code falls back to an empty string when the order has no
            // currency.
            var addPaymentTransactionParameter = new AddPaymentTransactionParameter
            {
                TransactionType = PaymentSettings.SubmitSaleTransaction ? TransactionType.Sale : TransactionType.Authorize,
                ReferenceNumber = customerOrder.OrderNumber,
                CurrencyCode = customerOrder.Currency?.CurrencyCode ?? string.Empty,
                CreditCard = parameter.CreditCard,
                PaymentProfileId = parameter.PaymentProfileId,
                Amount = totalDue
            };

            var addPaymentTransactionResult = PaymentService.Value.AddPaymentTransaction(addPaymentTransactionParameter);
            // The transaction is linked to the order before the result is checked, so a failed
            // transaction is linked as well.
            if (addPaymentTransactionResult.CreditCardTransaction != null)
            {
                addPaymentTransactionResult.CreditCardTransaction.CustomerOrderId = customerOrder.Id;
            }

            // On failure the handler returns the error result and does not call NextHandler, so no
            // later handler runs for this submission.
            if (addPaymentTransactionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, addPaymentTransactionResult.SubCode, addPaymentTransactionResult.Message);
            }

            // The payment profile is stored only after a successful transaction, and it is billed
            // to the order's customer id.
            if (parameter.StorePaymentProfile)
            {
                var addPaymentProfileParameter = new AddPaymentProfileParameter
                {
                    CurrencyCode = customerOrder.Currency?.CurrencyCode,
                    BillToId = customerOrder.Customer.Id,
                    CreditCard = parameter.CreditCard
                };

                PaymentService.Value.AddPaymentProfile(addPaymentProfileParameter);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
