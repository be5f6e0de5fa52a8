/*
 * Runs PayPal Express Checkout in two steps. SetUpTransaction sends the order breakdown to
 * SetExpressCheckout and returns the token PayPal issues, which the caller uses to send the buyer
 * to PayPal. When the buyer comes back, SubmitTransaction completes the payment with
 * DoExpressCheckoutPayment using that token and the payer id. Both steps map the shop currency
 * code and transaction type to PayPal enums and turn PayPal errors into readable messages. Success
 * means the reply carries no errors.
 */
namespace Jalnotec.PaymentGateway.PaypalExpress
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Exceptions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
    using Jalnotec.Core.Plugins.PaymentGateway.Parameters;
    using Jalnotec.Core.Plugins.PaymentGateway.Results;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Core.WebFramework;
    using Jalnotec.Data.Entities;

    [DependencyName("PaypalExpress")]
    public class PaymentGatewayPaypalExpress : PaymentGatewayBase
    {
        /// <summary>
        /// Protected so subclasses overriding SetUpTransaction can reach the order total helpers.
        /// </summary>
        protected readonly ICustomerOrderUtilities CustomerOrderUtilities;
        private readonly IPaypalExpressClient paypalExpressClient;

        public PaymentGatewayPaypalExpress(
            ICustomerOrderUtilities customerOrderUtilities,
            PayPalSettings payPalSettings,
            IPaypalExpressClient paypalExpressClient)
        {
            this.CustomerOrderUtilities = customerOrderUtilities;
            this.paypalExpressClient = paypalExpressClient;
            // Read once at construction, so later changes to the setting do not reach this
            // instance.
            this.HostCompanyName = payPalSettings.HostCompanyName;
        }

        private string HostCompanyName { get; }

        public virtual SubmitTransactionResult SetUpTransaction(TransactionType transactionType, CustomerOrder customerOrder, string returnUrl)
        {
            var setExpressCheckoutRequest = new SetExpressCheckoutRequestType() { Version = "204" };
            var setExpressCheckoutRequestDetailsType = new SetExpressCheckoutRequestDetailsType();
            CurrencyCodeType currencyCodeType;
            try
            {
                // An unknown currency code ends the setup with a failed result before any PayPal
                // call.
                currencyCodeType = this.GetCurrencyCodeType(customerOrder.Currency.CurrencyCode);
            }
            catch (ArgumentException)
            {
                return new SubmitTransactionResult() { ResponseMessages = new List<string> { "Unsupported currency code" }, Success = false };
            }

            setExpressCheckoutRequest.SetExpressCheckoutRequestDetails = setExpressCheckoutRequestDetailsType;
            // NoShipping 1 asks PayPal not to collect a shipping address, since shipping is
            // already priced into the order.
            setExpressCheckoutRequestDetailsType.NoShipping = "1";
            // This runs outside the try, so an unsupported transaction type throws to the caller
            // instead of returning a failed result.
            setExpressCheckoutRequestDetailsType.PaymentAction = this.TransactionType2PaymentAction(transactionType);
            // Return and cancel both point at returnUrl, so the buyer lands on the same page
            // whether they approve or cancel.
            setExpressCheckoutRequestDetailsType.ReturnURL = returnUrl;
            setExpressCheckoutRequestDetailsType.CancelURL = returnUrl;

            var paymentDetailsType = new PaymentDetailsType();
            setExpressCheckoutRequestDetailsType.PaymentDetails = new[] { paymentDetailsType };
            // Every amount is rounded and written with two decimals and a dot whatever the
            // culture, so 12.5 becomes 12.50. The shipping discount below is negated, so a 5.00
            // promotion goes out as -5.00.
            paymentDetailsType.ItemTotal = new BasicAmountType() { currencyID = currencyCodeType, Value = NumberHelper.RoundCurrency(this.CustomerOrderUtilities.GetOrderSubtotalWithOrderDiscounts(customerOrder)).ToString("#0.00", CultureInfo.InvariantCulture) };
            paymentDetailsType.ShippingTotal = new BasicAmountType() { currencyID = currencyCodeType, Value = NumberHelper.RoundCurrency(customerOrder.ShippingCharges).ToString("#0.00", CultureInfo.InvariantCulture) };
            paymentDetailsType.HandlingTotal = new BasicAmountType() { currencyID = currencyCodeType, Value = NumberHelper.RoundCurrency(customerOrder.HandlingCharges).ToString("#0.00", CultureInfo.InvariantCulture) };
            paymentDetailsType.TaxTotal = new BasicAmountType() { currencyID = currencyCodeType, Value = NumberHelper.RoundCurrency(this.CustomerOrderUtilities.GetTotalTax(customerOrder)).ToString("#0.00", CultureInfo.InvariantCulture) };

            // note that paypal requires promos as a negative value
            paymentDetailsType.ShippingDiscount = new BasicAmountType() { currencyID = currencyCodeType, Value = (-1.0M * NumberHelper.RoundCurrency(this.CustomerOrderUtilities.GetPromotionShippingDiscountTotal(customerOrder))).ToString("#0.00", CultureInfo.InvariantCulture) };

            paymentDetailsType.OrderTotal = new BasicAmountType() { currencyID = currencyCodeType, Value = NumberHelper.RoundCurrency(this.CustomerOrderUtilities.GetOrderTotal(customerOrder)).ToString("#0.00", CultureInfo.InvariantCulture) };
            // Uses the current order number, which SetupPaypalPayment replaces first while it is
            // still a Guid. For example, Shop and WEB1001 give Shop Web Order WEB1001.
            paymentDetailsType.OrderDescription = this.HostCompanyName + " Web Order " + customerOrder.OrderNumber;

            SetExpressCheckoutReq req = new SetExpressCheckoutReq()
            {
                SetExpressCheckoutRequest = setExpressCheckoutRequest
            };

            // The token in this reply identifies the checkout, and SubmitTransaction later sends
            // it back to finish the payment.
            var response = this.paypalExpressClient.SetExpressCheckout(req);

            return new SubmitTransactionResult()
            {
                ResponseMessages = this.CheckResponse(response),
                Success = response.Errors == null || !response.Errors.Any(),
                ResponseToken = response.Token
            };
        }

        public override SubmitTransactionResult SubmitTransaction(SubmitTransactionParameter parameter)
        {
            PaymentDetailsType paymentDetailsType;
            try
            {
                // Building this inside the try lets an unsupported currency return a failed
                // result. The transaction type lookup, however, throws a plain Exception that this
                // catch does not handle.
                paymentDetailsType = new PaymentDetailsType()
                {
                    PaymentAction = this.TransactionType2PaymentAction(parameter.TransactionType),
                    OrderTotal = new BasicAmountType() { currencyID = this.GetCurrencyCodeType(parameter.CurrencyCode), Value = NumberHelper.RoundCurrency(parameter.Amount).ToString("#0.00", CultureInfo.InvariantCulture) }
                };
            }
            catch (ArgumentException)
            {
                return new SubmitTransactionResult() { ResponseMessages = new List<string> { "Unsupported currency code" }, Success = false };
            }

            PaymentDetailsType[] payments = { paymentDetailsType };

            DoExpressCheckoutPaymentRequestType request = new DoExpressCheckoutPaymentRequestType() { Version = "204" };

            // The checkout token and payer id travel in the card parameter's SecurityCode and
            // CardHolderName fields.
            DoExpressCheckoutPaymentRequestDetailsType details = new DoExpressCheckoutPaymentRequestDetailsType()
            {
                PaymentDetails = payments,
                Token = parameter.CreditCard.SecurityCode,
                PayerID = parameter.CreditCard.CardHolderName,
            };

            request.DoExpressCheckoutPaymentRequestDetails = details;

            DoExpressCheckoutPaymentReq req = new DoExpressCheckoutPaymentReq() { DoExpressCheckoutPaymentRequest = request };

            var response = this.paypalExpressClient.DoExpressCheckoutPayment(req);

            // The null-conditional reads allow replies without details or payment info, in which
            // case ResponseNumber becomes empty.
            var paymentInfo = response.DoExpressCheckoutPaymentResponseDetails?.PaymentInfo?.FirstOrDefault();

            // ResponseToken is the fixed text PayPal, not a gateway token.
            return new SubmitTransactionResult() 
            { 
                ResponseMessages = this.CheckResponse(response), 
                Success = response.Errors == null || !response.Errors.Any(), 
                ResponseNumber = paymentInfo?.TransactionID ?? string.Empty, 
                ResponseToken = "PayPal"
            };
        }

        /// <summary>
        /// Sale maps to Sale, Bill and Authorization both map to Authorization, and any other type,
        /// such as Credit, throws.
        /// </summary>
        private PaymentActionCodeType TransactionType2PaymentAction(TransactionType transactionType)
        {
            if (transactionType == TransactionType.Sale)
            {
                return PaymentActionCodeType.Sale;
            }

            // The behavior that we want from a DoExpressCheckoutPayment call is equivalent to a PayPal PaymentActionCodeType.Authorization
            // (the checkout's submit asks for an Authorization where the settings submit no sale).
            if (transactionType == TransactionType.Bill || transactionType == TransactionType.Authorization)
            {
                return PaymentActionCodeType.Authorization;
            }

            throw new Exception("PayPalExpress: Invalid transaction type given: " + transactionType);
        }

        /// <summary>
        /// Builds one message per PayPal error in the form PayPal Error code: short message (long
        /// message), and returns an empty list when there are no errors.
        /// </summary>
        private IList<string> CheckResponse(AbstractResponseType response)
        {
            var responseMessageList = new List<string>();
            if (response.Errors != null && response.Errors.Length > 0)
            {
                responseMessageList.AddRange(response.Errors.Select(error => "PayPal Error " + error.ErrorCode + ": " + error.ShortMessage + " (" + error.LongMessage + ")"));
            }

            return responseMessageList;
        }

        /// <summary>
        /// This Enum.TryParse overload is case-sensitive, so the code must match a CurrencyCodeType
        /// member name exactly. A miss becomes an ArgumentException, which both callers turn into
        /// the Unsupported currency code failure.
        /// </summary>
        private CurrencyCodeType GetCurrencyCodeType(string currencyCode)
        {
            CurrencyCodeType req;
            if (!Enum.TryParse(currencyCode, out req))
            {
                throw new ArgumentException("Unsupported currency code");
            }

            return req;
        }
    }
}
