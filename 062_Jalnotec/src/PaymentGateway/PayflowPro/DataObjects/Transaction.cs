/*
 * Holds the per-transaction fields; TransactionType, Amount, OriginalId and PaymentMethod go out
 * as TRXTYPE, AMT, ORIGID and TENDER, and TENDER and VERBOSITY start as "C" and "HIGH", so they
 * are sent unless set to null.
 */
using System.ComponentModel;

namespace Jalnotec.PaymentGateway.PayflowPro.DataObjects
{
    public class Transaction : IBaseAuthorizedDotNetObject
    {
        [DisplayName("TRXTYPE")]
        public string TransactionType { get; set; }

        [DisplayName("AMT")]
        public string Amount { get; set; }

        [DisplayName("ORIGID")]
        public string OriginalId { get; set; }

        public string Comment1 { get; set; }

        public string Comment2 { get; set; }

        [DisplayName("TENDER")]
        public string PaymentMethod { get; set; } = "C";

        public string Verbosity { get; set; } = "HIGH";
    }
}
