/*
 * Describes one notification event: the payment and merchant it concerns, event code and date,
 * amount, outcome, reason and additional data.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels.AdyenWebhook
{
    public class NotificationRequestItemModel
    {
        public AdditionalDataModel AdditionalData { get; set; }

        public string MerchantAccountCode { get; set; }

        public string MerchantReference { get; set; }

        public string OriginalReference { get; set; }

        public string PaymentMethod { get; set; }

        public string[] Operations { get; set; }

        public string PspReference { get; set; }

        public AmountModel Amount { get; set; }

        public string EventCode { get; set; }

        /// <summary>
        /// EventDate is kept as raw text; no date parsing happens here.
        /// </summary>
        public string EventDate { get; set; }

        public string Reason { get; set; }

        /// <summary>
        /// Success is a plain bool, so it reads false unless the payload sets it.
        /// </summary>
        public bool Success { get; set; }
    }
}
