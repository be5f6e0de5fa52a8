using System;
using System.Collections.Generic;
using Jalnotec.Core.Context;

namespace Jalnotec.Core.Plugins.PaymentGateway.Parameters
{
    /// <summary>
    /// Request to start 3-D Secure (or a drop-in session) for a card before the order is
    /// submitted. OrderAmount is the amount as normalised text for the order's currency.
    /// </summary>
    public class AddPaymentAuthenticationParameter
    {
        public AddPaymentAuthenticationParameter(ISiteContext siteContext, string transactionId, string cardNumber, int expirationMonth, int expirationYear, string orderAmount, string operation, string returnUrl, Guid? cartId, string currency, bool resume3Ds, string webOrderNumber)
        {
            this.SiteContext = siteContext;
            this.TransactionId = transactionId;
            this.CardNumber = cardNumber;
            this.ExpirationMonth = expirationMonth;
            this.ExpirationYear = expirationYear;
            this.OrderAmount = orderAmount;
            this.Operation = operation;
            this.ReturnUrl = returnUrl;
            this.CartId = cartId;
            this.Currency = currency;
            this.Resume3Ds = resume3Ds;
            this.WebOrderNumber = webOrderNumber;
        }

        public ISiteContext SiteContext { get; }

        public string TransactionId { get; }

        public string CardNumber { get; }

        public int ExpirationMonth { get; }

        public int ExpirationYear { get; }

        public string OrderAmount { get; }

        public string Operation { get; }

        public string ReturnUrl { get; }

        public Guid? CartId { get; }

        public string Currency { get; }

        public bool Resume3Ds { get; }

        /// <summary>
        /// Settable: the payment service fills it from the cart when it is missing or a GUID.
        /// </summary>
        public string WebOrderNumber { get; set; }

        public bool IsPaymentProfile { get; set; }

        public IDictionary<string, string> OverridePaymentGatewaySettings { get; set; }
    }
}
