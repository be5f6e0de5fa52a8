/*
 * Carries cardholder account history for a 3-D Secure request, nested as acctInfo inside
 * ThreeDSAReq. Every value is a string mapped by JsonProperty, so dates, counts and indicators
 * pass through without parsing or checks in this class.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    public class ThreeDSAcctInfo
    {
        /// <summary>
        /// Several fields pair an indicator with a value, such as ChAccChangeInd with ChAccChange.
        /// Nothing here keeps a pair consistent, so the caller sets both.
        /// </summary>
        [JsonProperty(PropertyName = "chAccAgeInd")]
        public string ChAccAgeInd { get; set; }

        [JsonProperty(PropertyName = "chAccDate")]
        public string ChAccDate { get; set; }

        [JsonProperty(PropertyName = "chAccChangeInd")]
        public string ChAccChangeInd { get; set; }

        [JsonProperty(PropertyName = "chAccChange")]
        public string ChAccChange { get; set; }

        [JsonProperty(PropertyName = "chAccPwChangeInd")]
        public string ChAccPwChangeInd { get; set; }

        [JsonProperty(PropertyName = "chAccPwChange")]
        public string ChAccPwChange { get; set; }

        [JsonProperty(PropertyName = "shipAddressUsageInd")]
        public string ShipAddressUsageInd { get; set; }

        [JsonProperty(PropertyName = "shipAddressUsage")]
        public string ShipAddressUsage { get; set; }

        /// <summary>
        /// Activity counts such as TxnActivityDay and NbPurchaseAccount are strings, so a count of
        /// 3 is sent as "3".
        /// </summary>
        [JsonProperty(PropertyName = "txnActivityDay")]
        public string TxnActivityDay { get; set; }

        [JsonProperty(PropertyName = "txnActivityYear")]
        public string TxnActivityYear { get; set; }

        [JsonProperty(PropertyName = "provisionAttemptsDay")]
        public string ProvisionAttemptsDay { get; set; }

        [JsonProperty(PropertyName = "nbPurchaseAccount")]
        public string NbPurchaseAccount { get; set; }

        [JsonProperty(PropertyName = "suspiciousAccActivity")]
        public string SuspiciousAccActivity { get; set; }

        [JsonProperty(PropertyName = "shipNameIndicator")]
        public string ShipNameIndicator { get; set; }

        [JsonProperty(PropertyName = "paymentAccInd")]
        public string PaymentAccInd { get; set; }

        [JsonProperty(PropertyName = "paymentAccAge")]
        public string PaymentAccAge { get; set; }
    }
}
