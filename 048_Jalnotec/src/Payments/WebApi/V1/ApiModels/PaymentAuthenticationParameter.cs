/*
 * Input for a payment authentication call, extending BaseParameter with card, amount, order,
 * return address and 3-D Secure resume fields.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;

    public class PaymentAuthenticationParameter : BaseParameter
    {
        /// <summary>
        /// Currency is a public field, unlike every other member here, which are properties.
        /// </summary>
        public string Currency;

        public string TransactionId { get; set; }

        public string CardNumber { get; set; }

        public int ExpirationMonth { get; set; }

        public int ExpirationYear { get; set; }

        /// <summary>
        /// OrderAmount is text, so any numeric parsing happens wherever it is consumed.
        /// </summary>
        public string OrderAmount { get; set; }

        public string Operation { get; set; }

        public string ReturnUrl { get; set; }

        /// <summary>
        /// Nullable, so a call with no cart leaves CartId null.
        /// </summary>
        public Guid? CartId { get; set; }

        public bool IsPaymentProfile { get; set; }

        public string WebOrderNumber { get; set; }

        public bool Resume3Ds { get; set; }
    }
}
