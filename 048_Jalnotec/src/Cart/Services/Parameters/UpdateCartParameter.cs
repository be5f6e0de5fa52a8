/*
 * Carries the requested changes for a whole cart: status, addresses, shipping, currency, payment
 * details for several payment methods, dates, fulfillment and job-quote data.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Customers.WebApi.V1.ApiModels;

namespace Jalnotec.Cart.Services.Parameters
{
    public class UpdateCartParameter : ParameterBase
    {
        public ThreeDsDto ThreeDs { get; set; }

        public Guid? CartId { get; set; }

        public string Status { get; set; }

        public Guid? UserProfileId { get; set; }

        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public Guid? ShipViaId { get; set; }

        public Guid? CurrencyId { get; set; }

        public string Notes { get; set; }

        public string PoNumber { get; set; }

        public string CustomerVatNumber { get; set; }

        public string TermsCode { get; set; }

        public bool IsPayPal { get; set; }

        public bool IsPaymentProfile { get; set; }

        public bool IsExternalFrame { get; set; }

        public string PaymentProfileId { get; set; }

        public bool StorePaymentProfile { get; set; }

        public CreditCardDto CreditCard { get; set; }

        public ECheckDto ECheck { get; set; }

        public bool IsJobQuote { get; set; }

        public string JobName { get; set; }

        public string PaypalRedirectUrl { get; set; }

        public string PayPalPayerId { get; set; }

        public string PayPalToken { get; set; }

        public string AdyenPspReference { get; set; }

        /// <summary>
        /// RequestedDeliveryDate and RequestedPickupDate are held as strings, whereas OrderDate is
        /// a typed DateTimeOffset?.
        /// </summary>
        public string RequestedDeliveryDate { get; set; }

        public DateTimeOffset? OrderDate { get; set; }

        public PaymentMethodDto PaymentMethod { get; set; }

        public string FulfillmentMethod { get; set; }

        public string RequestedPickupDate { get; set; }

        public ShipToModel OneTimeShipToAddress { get; set; }

        public bool UnassignCart { get; set; }

        /// <summary>
        /// Unlike the dictionary in AddWishListToCartParameter, this one has no initializer, so it
        /// stays null unless set.
        /// </summary>
        public Dictionary<string, string> OverridePaymentGatewaySettings { get; set; }

        public Guid? VmiLocationId { get; set; }

        public string AdditionalEmails { get; set; }

        public string PayerId { get; set; }
    }
}
