/*
 * Carries a reference, a merchant account and an optional amount for a rollback call, set once
 * through the constructor.
 */
using Jalnotec.Payments.WebApi.V1.ApiModels.AdyenWebhook;

namespace Jalnotec.Payments.WebApi.V1.ApiModels
{
    public class AdyenRollbackRequest
    {
        public AdyenRollbackRequest(
            string reference,
            string merchantAccount,
            AmountModel amount = null)
        {
            Reference = reference;
            MerchantAccount = merchantAccount;
            // Amount stays null when the caller omits it; for example, new
            // AdyenRollbackRequest(reference, account) leaves no amount set.
            Amount = amount;
        }

        public string Reference { get; set; }

        public string MerchantAccount { get; set; }

        public AmountModel Amount { get; set; }
    }
}
