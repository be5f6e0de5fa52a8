/*
 * Bundles the references and amount needed to refund a payment; the constructor sets all three
 * properties, but they stay publicly settable afterwards.
 */
using Jalnotec.Payments.WebApi.V1.ApiModels.AdyenWebhook;

namespace Jalnotec.Payments.WebApi.V1.ApiModels
{
    public class AdyenRefundParameter
    {
        public AdyenRefundParameter(
            string pspReference,
            string orderNumber,
            AmountModel amount)

        {
            PspReference = pspReference;
            OrderNumber = orderNumber;
            Amount = amount;
        }

        public string PspReference { get; set; }

        public string OrderNumber { get; set; }

        /// <summary>
        /// This is the int-valued AmountModel from the webhook namespace, not the nullable-long
        /// Amount type.
        /// </summary>
        public AmountModel Amount { get; set; }
    }
}
