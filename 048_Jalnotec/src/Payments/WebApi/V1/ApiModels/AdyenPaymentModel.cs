/*
 * Holds a payment response's references, result code and amount; Action is typed object, so any
 * action payload shape can be assigned to it.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels
{
    public class AdyenPaymentModel
    {
        public string PspReference { get; set; }

        public string ResultCode { get; set; }

        public Amount Amount { get; set; }

        public string MerchantReference { get; set; }

        public object Action { get; set; }
    }
}
