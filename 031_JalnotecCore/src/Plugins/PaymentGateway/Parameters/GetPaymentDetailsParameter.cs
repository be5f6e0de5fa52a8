using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.PaymentGateway.Parameters
{
    /// <summary>
    /// Asks the gateway for the details of a payment by the token its redirect returned.
    /// </summary>
    public class GetPaymentDetailsParameter
    {
        public string PaymentToken { get; set; }

        public IDictionary<string, string> OverridePaymentGatewaySettings { get; set; }
    }
}
