/*
 * Holds merchant risk indicator values for a 3-D Secure request, each bound to its camel-case JSON
 * key.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSMerchantRiskIndicator
    {
        [JsonProperty(PropertyName = "shipIndicator")]
        public string ShipIndicator { get; set; }

        [JsonProperty(PropertyName = "deliveryTimeframe")]
        public string DeliveryTimeframe { get; set; }

        [JsonProperty(PropertyName = "deliveryEmailAddress")]
        public string DeliveryEmailAddress { get; set; }

        [JsonProperty(PropertyName = "reorderItemsInd")]
        public string ReorderItemsInd { get; set; }

        [JsonProperty(PropertyName = "preOrderPurchaseInd")]
        public string PreOrderPurchaseInd { get; set; }

        /// <summary>
        /// The date, gift card amount, currency and count are all strings here, so the code that
        /// fills them in decides their format. Json.NET neither checks nor converts them.
        /// </summary>
        [JsonProperty(PropertyName = "preOrderDate")]
        public string PreOrderDate { get; set; }

        [JsonProperty(PropertyName = "giftCardAmount")]
        public string GiftCardAmount { get; set; }

        [JsonProperty(PropertyName = "giftCardCurr")]
        public string GiftCardCurr { get; set; }

        [JsonProperty(PropertyName = "giftCardCount")]
        public string GiftCardCount { get; set; }
    }
}
