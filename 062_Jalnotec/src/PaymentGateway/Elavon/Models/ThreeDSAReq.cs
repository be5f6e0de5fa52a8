/*
 * Builds the JSON body of an EMV 3-D Secure authentication request with Newtonsoft.Json, mapping
 * each property to the exact name in its JsonProperty attribute. Card, billing, shipping, contact,
 * browser, purchase and account details sit side by side at the top level. Phones, requestor
 * authentication data, account info, the merchant risk indicator, message extensions and broad
 * info are delegated to nested objects. Nothing here validates or formats values, so whatever text
 * a caller assigns is sent as is.
 */
using System;
using Newtonsoft.Json;

namespace Jalnotec.PaymentGateway.Elavon.Models
{
    public class ThreeDSAReq
    {        
        /// <summary>
        /// Apart from the two booleans, every property is a string or a nested object, so null is
        /// the default. Under default Newtonsoft settings, null is written as JSON null rather than
        /// omitted.
        /// </summary>
        [JsonProperty(PropertyName = "addrMatch")]
        public string AddrMatch { get; set; }

        [JsonProperty(PropertyName = "cardExpiryDate")]
        public string CardExpiryDate { get; set; }

        [JsonProperty(PropertyName = "acctNumber")]
        public string AcctNumber { get; set; }

        [JsonProperty(PropertyName = "billAddrLine1")]
        public string BillAddrLine1 { get; set; }

        [JsonProperty(PropertyName = "billAddrLine2")]
        public string BillAddrLine2 { get; set; }

        [JsonProperty(PropertyName = "billAddrLine3")]
        public string BillAddrLine3 { get; set; }

        [JsonProperty(PropertyName = "billAddrPostCode")]
        public string BillAddrPostCode { get; set; }

        [JsonProperty(PropertyName = "billAddrCity")]
        public string BillAddrCity { get; set; }

        [JsonProperty(PropertyName = "billAddrState")]
        public string BillAddrState { get; set; }

        [JsonProperty(PropertyName = "billAddrCountry")]
        public string BillAddrCountry { get; set; }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "homePhone")]
        public ThreeDSPhone HomePhone { get; set; }

        [JsonProperty(PropertyName = "mobilePhone")]
        public ThreeDSPhone MobilePhone { get; set; }

        [JsonProperty(PropertyName = "workPhone")]
        public ThreeDSPhone WorkPhone { get; set; }

        [JsonProperty(PropertyName = "cardholderName")]
        public string CardholderName { get; set; }

        [JsonProperty(PropertyName = "shipAddrLine1")]
        public string ShipAddrLine1 { get; set; }

        [JsonProperty(PropertyName = "shipAddrLine2")]
        public string ShipAddrLine2 { get; set; }

        [JsonProperty(PropertyName = "shipAddrLine3")]
        public string ShipAddrLine3 { get; set; }

        [JsonProperty(PropertyName = "shipAddrPostCode")]
        public string ShipAddrPostCode { get; set; }

        [JsonProperty(PropertyName = "shipAddrCity")]
        public string ShipAddrCity { get; set; }

        [JsonProperty(PropertyName = "shipAddrState")]
        public string ShipAddrState { get; set; }

        [JsonProperty(PropertyName = "shipAddrCountry")]
        public string ShipAddrCountry { get; set; }

        [JsonProperty(PropertyName = "deviceChannel")]
        public string DeviceChannel { get; set; }

        [JsonProperty(PropertyName = "browserAcceptHeader")]
        public string BrowserAcceptHeader { get; set; }

        [JsonProperty(PropertyName = "browserIP")]
        public string BrowserIp { get; set; }

        /// <summary>
        /// A bool cannot be null, so an unset flag serializes as false and cannot be told apart
        /// from a browser that reported the feature as off.
        /// </summary>
        [JsonProperty(PropertyName = "browserJavaEnabled")]
        public Boolean BrowserJavaEnabled { get; set; }

        [JsonProperty(PropertyName = "browserJavascriptEnabled")]
        public Boolean BrowserJavascriptEnabled { get; set; }

        [JsonProperty(PropertyName = "browserLanguage")]
        public string BrowserLanguage { get; set; }

        /// <summary>
        /// Colour depth and screen dimensions are strings, so numeric readings must be turned into
        /// text before they are assigned.
        /// </summary>
        [JsonProperty(PropertyName = "browserColorDepth")]
        public string BrowserColorDepth { get; set; }

        [JsonProperty(PropertyName = "browserScreenHeight")]
        public string BrowserScreenHeight { get; set; }

        [JsonProperty(PropertyName = "browserScreenWidth")]
        public string BrowserScreenWidth { get; set; }

        /// <summary>
        /// Names are written exactly as given, including the capitalised BrowserTZ and
        /// ThreeDSRequestorAuthenticationInd. Newtonsoft falls back to case-insensitive matching
        /// when reading, but the receiver sees this casing.
        /// </summary>
        [JsonProperty(PropertyName = "BrowserTZ")]
        public string BrowserTz { get; set; }

        [JsonProperty(PropertyName = "browserUserAgent")]
        public string BrowserUserAgent { get; set; }

        [JsonProperty(PropertyName = "messageCategory")]
        public string MessageCategory { get; set; }

        /// <summary>
        /// Amount, currency, exponent and date are strings, so the caller must supply them already
        /// formatted; no number or date conversion happens during serialization.
        /// </summary>
        [JsonProperty(PropertyName = "purchaseAmount")]
        public string PurchaseAmount { get; set; }

        [JsonProperty(PropertyName = "purchaseCurrency")]
        public string PurchaseCurrency { get; set; }

        [JsonProperty(PropertyName = "purchaseExponent")]
        public string PurchaseExponent { get; set; }

        [JsonProperty(PropertyName = "purchaseDate")]
        public string PurchaseDate { get; set; }

        [JsonProperty(PropertyName = "transType")]
        public string TransType { get; set; }

        [JsonProperty(PropertyName = "ThreeDSRequestorAuthenticationInd")]
        public string ThreeDsRequestorAuthenticationInd { get; set; }

        [JsonProperty(PropertyName = "threeDSRequestorAuthenticationInfo")]
        public ThreeDSRequestorAuthenticationInfo ThreeDsRequestorAuthenticationInfo { get; set; }

        [JsonProperty(PropertyName = "threeDSRequestorChallengeInd")]
        public string ThreeDsRequestorChallengeInd { get; set; }

        [JsonProperty(PropertyName = "threeDSRequestorPriorAuthenticationInfo")]
        public ThreeDSRequestorPriorAuthenticationInfo ThreeDsRequestorPriorAuthenticationInfo { get; set; }

        [JsonProperty(PropertyName = "acctType")]
        public string AcctType { get; set; }

        [JsonProperty(PropertyName = "acctInfo")]
        public ThreeDSAcctInfo AcctInfo { get; set; }

        [JsonProperty(PropertyName = "acctID")]
        public string AcctId { get; set; }

        [JsonProperty(PropertyName = "purchaseInstalData")]
        public string PurchaseInstalData { get; set; }

        [JsonProperty(PropertyName = "merchantRiskIndicator")]
        public ThreeDSMerchantRiskIndicator MerchantRiskIndicator { get; set; }

        [JsonProperty(PropertyName = "messageExtension")]
        public ThreeDSMessageExtensions MessageExtension { get; set; }

        /// <summary>
        /// Recurring expiry and frequency are also plain strings, so their formatting is the
        /// caller's job.
        /// </summary>
        [JsonProperty(PropertyName = "recurringExpiry")]
        public string RecurringExpiry { get; set; }

        [JsonProperty(PropertyName = "recurringFrequency")]
        public string RecurringFrequency { get; set; }

        [JsonProperty(PropertyName = "broadInfo")]
        public ThreeDSBroadInfo BroadInfo { get; set; }

        [JsonProperty(PropertyName = "messageVersion")]
        public string MessageVersion { get; set; }

        [JsonProperty(PropertyName = "notificationURL")]
        public string NotificationUrl { get; set; }
    }
}
