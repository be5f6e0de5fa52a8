/*
 * Holds a payment-details result: PSP reference, result code, amount, merchant reference and
 * payment method, all settable strings except the nullable-long Amount.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels
{
    public class AdyenPaymentDetailsModel
    {
        public string PspReference { get; set; }

        public string ResultCode { get; set; }

        public Amount Amount { get; set; }

        public string MerchantReference { get; set; }

        public string PaymentMethod { get; set; }
    }
}
