/*
 * Account-history details that Newtonsoft.Json serializes as the nested acctInfo object of
 * ThreeDSAReq, each under its JsonProperty name. Every property is a string, so dates, counts and
 * indicator codes must be formatted by the caller. Unset properties follow whatever null handling
 * the serializer settings apply.
 */
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    public class ThreeDSAcctInfo
    {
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
        /// The activity counts, such as transactions per day or year and provisioning attempts, are
        /// text as well, so a count of 3 must be assigned as "3".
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
