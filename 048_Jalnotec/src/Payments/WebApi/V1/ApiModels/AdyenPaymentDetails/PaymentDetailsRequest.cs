/*
 * Wraps a single redirect-result string inside a nested Details object, matching a two-level
 * request body.
 */
namespace Jalnotec.Payments.WebApi.V1.ApiModels.AdyenPaymentDetails
{
    public class PaymentDetailsRequest
    {
        public Details Details { get; set; }
    }

    public class Details
    {
        public string RedirectResult { get; set; }
    }
}
