/*
 * Currency code plus a whole-number amount held in a 32-bit int.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels.AdyenWebhook
{
    public class AmountModel
    {
        public string Currency { get; set; }

        public int Value { get; set; }
    }
}
