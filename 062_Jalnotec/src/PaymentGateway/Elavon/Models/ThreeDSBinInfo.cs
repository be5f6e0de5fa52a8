/*
 * Describes the card range data that ThreeDSResponse nests under binInfo, such as bin, scheme,
 * brand, funding source, issuing bank, country and currency.
 */
namespace Jalnotec.PaymentGateway.Elavon.Models
{
    using Newtonsoft.Json;

    public class ThreeDSBinInfo
    {
        [JsonProperty(PropertyName = "bin")]
        public string Bin { get; set; }

        [JsonProperty(PropertyName = "scheme")]
        public string Scheme { get; set; }

        [JsonProperty(PropertyName = "brand")]
        public string Brand { get; set; }

        [JsonProperty(PropertyName = "fundingSource")]
        public string FundingSource { get; set; }

        [JsonProperty(PropertyName = "issuingBank")]
        public string IssuingBank { get; set; }

        [JsonProperty(PropertyName = "issuingCountry")]
        public string IssuingCountry { get; set; }

        [JsonProperty(PropertyName = "issuingCurrency")]
        public string IssuingCurrency { get; set; }

        /// <summary>
        /// These three flags are typed string, not bool, so their values are kept as text. Any
        /// caller that tests them must match that text instead of reading a boolean.
        /// </summary>
        [JsonProperty(PropertyName = "isDebit")]
        public string IsDebit { get; set; }

        [JsonProperty(PropertyName = "isCorporate")]
        public string IsCorporate { get; set; }

        [JsonProperty(PropertyName = "isDccAllowed")]
        public string IsDccAllowed { get; set; }
    }
}
