/*
 * Charges or authorizes the amount due through the payment service when a cart is submitted with a
 * card, a stored payment profile, PayPal, or an external payment frame. Execute decides whether a
 * payment is needed, fills card data for PayPal and external frames, may raise an authorization
 * amount, and sends one transaction. On failure it returns an error result without calling the
 * next handler, and may lock the user out through DeactivateUser. On success it updates the cart
 * status, links the transaction to the order, may store a payment profile, and continues the
 * chain.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Payments.Services;
using Jalnotec.Payments.Services.Parameters;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("ProcessCreditCardTransactions")]
    public sealed class ProcessCreditCardTransactions : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly Lazy<IPaymentService> paymentService;
        private readonly ICustomerOrderUtilities customerOrderUtilities;
        /// <summary>
        /// SubmitSaleTransaction chooses between a sale and an authorization-only transaction; only
        /// authorizations can get the increase below.
        /// </summary>
        private readonly PaymentSettings paymentSettings;
        private readonly CheckoutSettings checkoutSettings;
        private readonly IAuthenticationService authenticationService;

        public ProcessCreditCardTransactions(
            Lazy<IPaymentService> paymentService,
            ICustomerOrderUtilities customerOrderUtilities,
            PaymentSettings paymentSettings,
            CheckoutSettings checkoutSettings,
            IAuthenticationService authenticationService)
        {
            this.paymentService = paymentService;
            this.customerOrderUtilities = customerOrderUtilities;
            this.paymentSettings = paymentSettings;
            this.checkoutSettings = checkoutSettings;
            this.authenticationService = authenticationService;
        }

        /// <summary>
        /// Positions this handler in the chain; in this document gift cards use 2700, e-check 2850,
        /// tax posting 2900 and ERP submission 3000.
        /// </summary>
        public override int Order => 2800;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!string.Equals(parameter.Status, "Submitted", System.StringComparison.OrdinalIgnoreCase))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cart = result.GetCartResult.Cart;

            decimal orderTotalDue;

            // Only direct card payments need a card number or stored profile here; PayPal and
            // external-frame payments skip this check.
            if (!parameter.IsPayPal && !parameter.IsExternalFrame)
            {
                // With no card number and no stored profile there is nothing to charge, so the
                // handler passes through without an error.
                if ((parameter.CreditCard == null || parameter.CreditCard.CardNumber.IsBlank()) && parameter.PaymentProfileId.IsBlank())
                {
                    return NextHandler.Execute(unitOfWork, parameter, result);
                }
            }

            // The amount due is assigned inside the condition; zero or less means nothing to
            // collect.
            if ((orderTotalDue = customerOrderUtilities.GetOrderTotalDue(cart)) <= decimal.Zero)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (parameter.IsPayPal)
            {
                // The card DTO is reused as a carrier for PayPal: the payer id goes into the
                // holder name and the token into the security code.
                parameter.CreditCard = parameter.CreditCard ?? new CreditCardDto();
                parameter.CreditCard.CardType = "PayPal";
                parameter.CreditCard.CardHolderName = parameter.PayPalPayerId;
                parameter.CreditCard.SecurityCode = parameter.PayPalToken;
            }

            if (parameter.IsExternalFrame)
            {
                parameter.CreditCard = parameter.CreditCard ?? new CreditCardDto();
                // A non-blank PSP reference replaces the security code; otherwise the code that
                // was sent is kept.
                parameter.CreditCard.SecurityCode = parameter.AdyenPspReference.IsNotBlank() ? parameter.AdyenPspReference : parameter.CreditCard.SecurityCode;
            }

            // Example: a due of 200 with an increase of 10 becomes 210 for the Amount type, or 200
            // × 1.10 = 220 for any other type, which is treated as a percentage.
            if (!paymentSettings.SubmitSaleTransaction && checkoutSettings.IncreaseCreditCardAuthorizationAmount && checkoutSettings.AmountOfIncrease > decimal.Zero)
            {
                if (checkoutSettings.IncreaseCreditCardAuthorizationType == IncreaseType.Amount)
                {
                    orderTotalDue += checkoutSettings.AmountOfIncrease;
                }
                else
                {
                    orderTotalDue *= decimal.One + (checkoutSettings.AmountOfIncrease / 100);
                }
            }

            var service = paymentService.Value;
            // The transaction id is read from a cart property and defaults to empty; the amount is
            // rounded to currency precision after any increase.
            var addTransactionParameter = new AddPaymentTransactionParameter
            {
                TransactionType = paymentSettings.SubmitSaleTransaction
                    ? Core.Plugins.PaymentGateway.TransactionType.Sale
                    : Core.Plugins.PaymentGateway.TransactionType.Authorization,
                TransactionId = cart.GetProperty("PaymentAuthenticationTransactionIdFieldName", string.Empty),
                ReferenceNumber = cart.OrderNumber,
                CustomerOrderId = cart.Id,
                CartStatus = cart.Status,
                CustomerPO = cart.CustomerPO,
                CurrencyCode = cart.Currency?.CurrencyCode ?? string.Empty,
                CreditCard = parameter.CreditCard,
                PaymentProfileId = parameter.PaymentProfileId,
                Amount = NumberHelper.RoundCurrency(orderTotalDue),
                OverridePaymentGatewaySettings = parameter.OverridePaymentGatewaySettings
            };
            // 3-D Secure data is copied field by field only when supplied; otherwise the gateway
            // gets null.
            addTransactionParameter.ThreeDs = parameter.ThreeDs != null
                ? new ThreeDsDto
                {
                    AuthenticationVersion = parameter.ThreeDs.AuthenticationVersion,
                    AuthenticationToken = parameter.ThreeDs.AuthenticationToken,
                    DsTransId = parameter.ThreeDs.DsTransId,
                    AcsEci = parameter.ThreeDs.AcsEci
                }
                : null;
            addTransactionParameter.PayerId = parameter.PayerId;
            addTransactionParameter.StorePaymentProfile = parameter.StorePaymentProfile;
            addTransactionParameter.Fingerprint = parameter.PaymentMethod?.Fingerprint;

            var addPaymentTransactionResult = service.AddPaymentTransaction(addTransactionParameter);

            // A failed transaction ends the chain: an error result is returned and later handlers
            // do not run.
            if (addPaymentTransactionResult.ResultCode != ResultCode.Success)
            {
                if (checkoutSettings.CreditCardLockout)
                {
                    var numberOfAttempts = checkoutSettings.MaxFailedAttemptsToLockout;
                    var creditCardRepository = unitOfWork.GetRepository<CreditCardTransaction>();

                    var lockoutTimeBefore = DateTimeProvider.Current.Now.AddMinutes(-checkoutSettings.LockoutTimeInMinutes);

                    // Counts this user's Error transactions inside the lockout window, plus one
                    // for the current failure. Example: with a limit of 3 and two earlier errors
                    // in the window the count is 3, so the user is locked out.
                    var lockoutFailedTransactionCount = creditCardRepository
                            .GetTableAsNoTracking()
                            .Count(o =>
                                o.CreatedBy == SiteContext.Current.UserProfileDto.UserName &&
                                o.TransactionDate > lockoutTimeBefore &&
                                o.Status == "Error") + 1;

                    if (lockoutFailedTransactionCount >= numberOfAttempts)
                    {
                        DeactivateUser();

                        return CreateErrorServiceResult(result, SubCode.CreditCardLockout, MessageProvider.Current.CreditCardInfo_MaximumCreditCardAttempts);
                    }
                }

                return CreateErrorServiceResult(result, addPaymentTransactionResult.SubCode, addPaymentTransactionResult.Message);
            }

            var customerOrder = result.GetCartResult.Cart;

            // An order waiting on payment validation becomes Submitted once the payment succeeds.
            if (string.Equals(customerOrder.Status, "PendingPaymentValidation", System.StringComparison.OrdinalIgnoreCase))
            {
                customerOrder.Status = "Submitted";
            }

            if (addPaymentTransactionResult.CreditCardTransaction != null)
            {
                addPaymentTransactionResult.CreditCardTransaction.CustomerOrderId = cart.Id;
            }

            // A profile is stored only when requested and the payment method is a credit card; the
            // successful transaction result goes along with the card.
            if (parameter.StorePaymentProfile && parameter.PaymentMethod != null && parameter.PaymentMethod.IsCreditCard)
            {
                paymentService.Value.AddPaymentProfile(new AddPaymentProfileParameter
                {
                    BillToId = cart.CustomerId,
                    CurrencyCode = cart.Currency?.CurrencyCode,
                    CreditCard = parameter.CreditCard,
                    AddPaymentResult = addPaymentTransactionResult
                });
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Locks the current user name until now plus the lockout minutes, then ends the session.
        /// </summary>
        private void DeactivateUser()
        {
            authenticationService.LockUserOut(SiteContext.Current.UserProfileDto.UserName, DateTimeProvider.Current.Now.AddMinutes(checkoutSettings.LockoutTimeInMinutes));
            authenticationService.SignOut();
        }
    }
}
