/*
 * Holds the input a payment gateway transaction may need. This includes the transaction type and
 * references to an earlier request, customer and order ids, and the amount. It also covers card or
 * e-check details, 3-D Secure data, a PayPal payer id and gateway setting overrides.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Services;

namespace Jalnotec.Payments.Services.Parameters
{
    public class AddPaymentTransactionParameter : ParameterBase
    {
        /// <summary>
        /// The constructor creates empty card and e-check objects, so callers can set their fields
        /// straight away without null checks.
        /// </summary>
        public AddPaymentTransactionParameter()
        {
            this.CreditCard = new CreditCardDto();
            this.ECheck = new ECheckDto();
        }

        public TransactionType TransactionType { get; set; }

        public string TransactionId { get; set; }

        public string OriginalRequestNumber { get; set; }

        public string OriginalRequestToken { get; set; }

        public string ReferenceNumber { get; set; }

        public string CurrencyCode { get; set; }

        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public string PaymentProfileId { get; set; }

        public CreditCardDto CreditCard { get; set; }

        public ECheckDto ECheck { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// CustomerPO and CartStatus start as empty strings rather than null, and IsAdmin starts as
        /// false, unless a caller sets them.
        /// </summary>
        public string CustomerPO { get; set; } = string.Empty;

        public bool IsAdmin { get; set; } = false;

        public Guid? WebsiteId { get; set; }

        public string CartStatus { get; set; } = string.Empty;

        public string ProfileName { get; set; }

        public Guid? CustomerOrderId { get; set; }

        public Dictionary<string, string> OverridePaymentGatewaySettings { get; set; }

        public ThreeDsDto ThreeDs { get; set; }
        
        /// <summary>
        /// PayPal user account ID
        /// </summary>
        public string PayerId { get; set; }

        public bool StorePaymentProfile { get; set; }
        
        public string Fingerprint { get; set; }

        /// <summary>
        /// This is being used in the Cybersource gateway as of now. Not required for all gateways.
        /// </summary>
        public string IpAddress { get; set; }
    }
}
