namespace Jalnotec.Core.Plugins.PaymentGateway.Results
{
    /// <summary>
    /// A payment's details as the gateway reports them; Amount is in the currency's minor units.
    /// </summary>
    public class GetPaymentDetailsResult
    {
        public long Amount { get; set; }

        public string Currency { get; set; }

        public string ResponseToken { get; set; }

        public string ResultStatus { get; set; }

        public string MerchantReference { get; set; }
    }
}
