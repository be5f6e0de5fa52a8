/*
 * Holds card fields for a request; ObjectHelper sends CardNumber under the ACCT key and the rest
 * under their upper-cased property names.
 */
using System.ComponentModel;

namespace Jalnotec.PaymentGateway.PayflowPro.DataObjects
{
    public class CreditCard : IBaseAuthorizedDotNetObject
    {
        [DisplayName("ACCT")]
        public string CardNumber { get; set; }

        public string ExpDate { get; set; }

        public string Name { get; set; }

        public string Cvv2 { get; set; }
    }
}
