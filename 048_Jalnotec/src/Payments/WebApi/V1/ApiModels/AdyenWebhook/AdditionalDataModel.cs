/*
 * Holds extra string fields attached to a notification item; every value is text, including the
 * expiry date.
 */
using System.Xml.Serialization;

namespace Jalnotec.Payments.WebApi.V1.ApiModels.AdyenWebhook
{
    public class AdditionalDataModel
    {
        /// <summary>
        /// XmlSerializer maps this to an element named threeds2.cardEnrolled, which no C#
        /// identifier can spell.
        /// </summary>
        [XmlElement(ElementName = "threeds2.cardEnrolled")]
        public string ThreeDs2CardEnrolled { get; set; }

        public string CheckoutSessionId { get; set; }

        public string HmacSignature { get; set; }

        public string CardSummary { get; set; }

        public string ExpiryDate { get; set; }

        public string AuthCode { get; set; }
    }
}
