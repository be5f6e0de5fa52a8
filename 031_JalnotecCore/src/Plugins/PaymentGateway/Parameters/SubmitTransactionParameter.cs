using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;

namespace Jalnotec.Core.Plugins.PaymentGateway.Parameters
{
    /// <summary>
    /// Request for one card transaction. The text fields start as empty strings rather than null,
    /// and CreditCard starts as a new instance, so unset values can be read without null checks.
    /// </summary>
    public class SubmitTransactionParameter
    {
        public SubmitTransactionParameter()
        {
            this.CreditCard = new CreditCardDto();
            this.OriginalRequestNumber = string.Empty;
            this.OriginalRequestToken = string.Empty;
            this.CustomerNumber = string.Empty;
            this.ReferenceNumber = string.Empty;
            this.CurrencyCode = string.Empty;
        }

        public TransactionType TransactionType { get; set; }

        public string OriginalRequestNumber { get; set; }

        public string OriginalRequestToken { get; set; }

        public string CustomerNumber { get; set; }

        public string ReferenceNumber { get; set; }

        public string CurrencyCode { get; set; }

        /// <summary>
        /// The addresses are not initialised, so they stay null unless the caller sets them.
        /// </summary>
        public CreditCardAddressDto BillToAddress { get; set; }

        public CreditCardAddressDto ShipToAddress { get; set; }

        /// <summary>
        /// These profile ids refer to a stored card, as returned by StorePaymentProfileResult.
        /// </summary>
        public string CustomerProfileId { get; set; }

        public string PaymentProfileId { get; set; }

        public CreditCardDto CreditCard { get; set; }

        /// <summary>The checking account of an e-check transaction (TransactionType.ECheck).</summary>
        public ECheckDto ECheck { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Set by the payment service for a saved card when the payment settings bypass its CVV; the
        /// gateways then send no security code.
        /// </summary>
        public bool BypassCvv { get; set; }

        /// <summary>Whether the card is to be saved for the user as the payment is made.</summary>
        public bool StorePaymentProfile { get; set; }

        /// <summary>The bill-to's ERP number, which some gateways send as the customer.</summary>
        public string ErpNumber { get; set; }

        /// <summary>The gateway's payer (customer) id of a saved card.</summary>
        public string PayerId { get; set; }

        /// <summary>Gateway settings that take the place of the website's for this call.</summary>
        public Dictionary<string, string> OverridePaymentGatewaySettings { get; set; }

        /// <summary>
        /// Null when the request is not tied to a website.
        /// </summary>
        public Guid? WebsiteId { get; set; }

        /// <summary>The gateway profile (merchant account) the payment service names for the call.</summary>
        public string ProfileName { get; set; }

        /// <summary>The order (cart) the payment is for, and its PO number and status.</summary>
        public Guid? CustomerOrderId { get; set; }

        public string CustomerPO { get; set; }

        public string CartStatus { get; set; }

        /// <summary>The 3-D Secure data, the device fingerprint and the payer's IP address of the request.</summary>
        public ThreeDsDto ThreeDs { get; set; }

        public string Fingerprint { get; set; }

        public string IpAddress { get; set; }

        /// <summary>The id of the CreditCardTransaction row the payment service keeps for this call.</summary>
        public Guid CreditCardTransactionId { get; set; }

        /// <summary>Set when the payment service sends a transaction again after a connection error.</summary>
        public bool IsResentTransaction { get; set; }

        /// <summary>Values a gateway keeps while it builds its request (Paymetric's address line).</summary>
        public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>();
    }
}
