/*
 * Bundles the payment choices and entered payment data for a cart: available methods, card types,
 * expiry month and year choices, card and electronic check details, stored-profile flags, and
 * external payment and ThreeDs fields. The constructor leaves every collection empty rather than
 * null and pre-fills the credit card. ECheck and ThreeDs stay null until they are set.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Plugins.PaymentGateway.Dtos;

namespace Jalnotec.Cart.Services.Dtos
{
    public class PaymentOptionsDto
    {
        public PaymentOptionsDto()
        {
            // The card expiry starts at month 1 of the current year taken from DateTimeProvider,
            // so an object built in any year begins at January of that year. The billing-address
            // option starts turned on.
            this.CreditCard = new CreditCardDto { ExpirationMonth = 1, ExpirationYear = DateTimeProvider.Current.Now.Year, UseBillingAddress = true };
            this.PaymentMethods = new Collection<PaymentMethodDto>();
            this.CardTypes = new Collection<KeyValuePair<string, string>>();
            this.ExpirationMonths = new Collection<KeyValuePair<string, int>>();
            this.ExpirationYears = new Collection<KeyValuePair<int, int>>();
        }

        public ICollection<PaymentMethodDto> PaymentMethods { get; set; }

        public ICollection<KeyValuePair<string, string>> CardTypes { get; set; }

        public ICollection<KeyValuePair<string, int>> ExpirationMonths { get; set; }

        public ICollection<KeyValuePair<int, int>> ExpirationYears { get; set; }

        public CreditCardDto CreditCard { get; set; }

        public ECheckDto ECheck { get; set; }

        public bool CanStorePaymentProfile { get; set; }

        public bool StorePaymentProfile { get; set; }

        public bool IsPayPal { get; set; }

        public bool IsAdyenDropIn { get; set; }

        public string PayPalPayerId { get; set; }

        public string PayPalToken { get; set; }

        public string PayerId { get; set; }

        public string PayPalPaymentUrl { get; set; }

        public ThreeDsDto ThreeDs { get; set; }

        public string AdyenPspReference { get; set; }
    }
}
