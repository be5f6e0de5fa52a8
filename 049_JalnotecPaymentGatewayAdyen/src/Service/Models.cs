// The Adyen API's request and answer models that the gateway uses, with the members its callers
// use, in the API's JSON names (camel case, through the client's serializer settings).
namespace Jalnotec.PaymentGateway.Adyen.Service.Models
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Jalnotec.PaymentGateway.Adyen.Service.Models.Enum;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Currency and Value travel together, and Value counts minor units, so 12.50 USD is sent as
    /// 1250.
    /// </summary>
    public class Amount
    {
        public string Currency { get; set; }

        /// <summary>In minor units (cents for USD).</summary>
        public long Value { get; set; }
    }

    public class Address
    {
        public string City { get; set; }

        public string Country { get; set; }

        public string HouseNumberOrName { get; set; }

        public string PostalCode { get; set; }

        public string StateOrProvince { get; set; }

        public string Street { get; set; }
    }

    public class Card
    {
        public string Cvc { get; set; }

        public string ExpiryMonth { get; set; }

        public string ExpiryYear { get; set; }

        public string HolderName { get; set; }

        public string Number { get; set; }
    }

    public class Recurring
    {
        /// <summary>
        /// StringEnumConverter uses the EnumMember values on Contract, so Contract.Recurring is
        /// written as "RECURRING" and not as its member name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public Contract Contract { get; set; }
    }

    public class PaymentMethodDetails
    {
        public string Type { get; set; }

        public string Number { get; set; }

        public string Cvc { get; set; }

        public string ExpiryMonth { get; set; }

        public string ExpiryYear { get; set; }

        public string HolderName { get; set; }

        public string StoredPaymentMethodId { get; set; }
    }

    /// <summary>A payment (the checkout API's /payments), also the base of the classic authorisation.</summary>
    public class PaymentRequest
    {
        /// <summary>
        /// The converter writes these by member name, so ContAuth goes out as "ContAuth", and
        /// renaming a member changes the text that is sent.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ShopperInteractionEnum
        {
            Ecommerce,
            ContAuth,
            Moto,
            POS
        }

        [JsonConverter(typeof(StringEnumConverter))]
        public enum RecurringProcessingModelEnum
        {
            CardOnFile,
            Subscription,
            UnscheduledCardOnFile
        }

        public Amount Amount { get; set; }

        public Address BillingAddress { get; set; }

        public Address DeliveryAddress { get; set; }

        public string MerchantAccount { get; set; }

        public string Reference { get; set; }

        public string ShopperReference { get; set; }

        public string ShopperEmail { get; set; }

        public string TelephoneNumber { get; set; }

        /// <summary>
        /// Nullable, so a request that never sets it holds null instead of Ecommerce, the first
        /// member.
        /// </summary>
        public ShopperInteractionEnum? ShopperInteraction { get; set; }

        public int? CaptureDelayHours { get; set; }

        public bool? StorePaymentMethod { get; set; }

        public RecurringProcessingModelEnum? RecurringProcessingModel { get; set; }

        /// <summary>
        /// The raw card fields and StoredPaymentMethodId sit side by side here, and nothing in the
        /// model stops both from being set.
        /// </summary>
        public PaymentMethodDetails PaymentMethod { get; set; }
    }

    /// <summary>The classic Payment API's /authorise.</summary>
    public class AuthoriseRequest : PaymentRequest
    {
        /// <summary>
        /// Sits beside the inherited PaymentMethod as a separate object, and nothing copies one
        /// into the other.
        /// </summary>
        public Card Card { get; set; }

        public Recurring Recurring { get; set; }

        public string SelectedRecurringDetailReference { get; set; }
    }

    public class PaymentResult
    {
        /// <summary>
        /// The API's resultCode text is matched to a member by name through the enum's
        /// StringEnumConverter. A code outside the enum, such as "ChallengeShopper", makes
        /// Newtonsoft throw a JsonSerializationException.
        /// </summary>
        [JsonProperty("resultCode")]
        public AuthResultCodeEnum AuthResultCode { get; set; }

        public string AuthCode { get; set; }

        public string PspReference { get; set; }

        public string RefusalReason { get; set; }

        public Dictionary<string, string> AdditionalData { get; set; }
    }

    public class PaymentResponse
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public enum ResultCodeEnum
        {
            AuthenticationFinished,
            AuthenticationNotRequired,
            Authorised,
            Cancelled,
            ChallengeShopper,
            Error,
            IdentifyShopper,
            Pending,
            Received,
            RedirectShopper,
            Refused
        }

        /// <summary>
        /// Nullable, so an answer without resultCode leaves null. This enum also reads the
        /// authentication and challenge steps that PaymentResult's enum cannot read.
        /// </summary>
        public ResultCodeEnum? ResultCode { get; set; }

        public string PspReference { get; set; }

        public string RefusalReason { get; set; }

        public string MerchantReference { get; set; }

        public Amount Amount { get; set; }

        public Dictionary<string, string> AdditionalData { get; set; }
    }

    /// <summary>A capture, cancellation or refund of an earlier payment.</summary>
    public class ModificationRequest
    {
        public string MerchantAccount { get; set; }

        public Amount ModificationAmount { get; set; }

        /// <summary>
        /// Carries the pspReference returned for the payment that is being captured, cancelled or
        /// refunded.
        /// </summary>
        public string OriginalReference { get; set; }

        public string OriginalMerchantReference { get; set; }

        public string Reference { get; set; }
    }

    public class ModificationResult
    {
        public string PspReference { get; set; }

        public string Response { get; set; }
    }

    public class RecurringDetailsRequest
    {
        public string MerchantAccount { get; set; }

        /// <summary>
        /// Its Contract chooses which stored details are listed; for example, Contract.Oneclick is
        /// sent as "ONECLICK".
        /// </summary>
        public Recurring Recurring { get; set; }

        public string ShopperReference { get; set; }
    }

    public class RecurringDetailsResult
    {
        /// <summary>
        /// Starts as an empty list, so an answer that omits details still gives callers a list to
        /// loop over. An explicit null in the answer replaces it.
        /// </summary>
        public List<RecurringDetailContainer> Details { get; set; } = new List<RecurringDetailContainer>();

        public string ShopperReference { get; set; }
    }

    public class RecurringDetailContainer
    {
        /// <summary>
        /// Each element wraps one detail under recurringDetail, as the answer nests it, so readers
        /// go through Details[i].RecurringDetail.
        /// </summary>
        public RecurringDetail RecurringDetail { get; set; }
    }

    public class RecurringDetail
    {
        /// <summary>
        /// This is the value that DisableRequest sends back in RecurringDetailReference, together
        /// with the same ShopperReference.
        /// </summary>
        public string RecurringDetailReference { get; set; }

        public Address BillingAddress { get; set; }

        public Card Card { get; set; }
    }

    public class DisableRequest
    {
        public string MerchantAccount { get; set; }

        public string RecurringDetailReference { get; set; }

        public string ShopperReference { get; set; }
    }

    public class DisableResult
    {
        public string Response { get; set; }
    }

    /// <summary>The drop-in's payment session (the checkout API's /sessions).</summary>
    public class DropInSessionRequest
    {
        public Amount Amount { get; set; }

        public string CountryCode { get; set; }

        public string MerchantAccount { get; set; }

        public string Reference { get; set; }

        /// <summary>
        /// Not nullable, so it is false unless the caller sets it.
        /// </summary>
        public bool StorePaymentMethod { get; set; }

        public List<string> BlockedPaymentMethods { get; set; }

        public string ReturnUrl { get; set; }
    }

    public class DropInSessionResponse
    {
        public string Id { get; set; }

        public string SessionData { get; set; }
    }

    public class PaymentDetailsRequest
    {
        /// <summary>
        /// Nests RedirectResult under details, in the shape GetPaymentDetails sends it.
        /// </summary>
        public Details Details { get; set; }
    }

    public class Details
    {
        public string RedirectResult { get; set; }
    }

    public class PaymentDetailsResponse
    {
        public Amount Amount { get; set; }

        public string MerchantReference { get; set; }

        public string PspReference { get; set; }

        /// <summary>
        /// Kept as plain text, unlike in the other answers, so any result code reads without an
        /// enum conversion that could throw.
        /// </summary>
        public string ResultCode { get; set; }
    }
}

namespace Jalnotec.PaymentGateway.Adyen.Service.Models.Enum
{
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// Read by name through StringEnumConverter. PaymentResult.AuthResultCode is the only member
    /// among these models that uses it.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AuthResultCodeEnum
    {
        Authorised,
        Refused,
        Error,
        Cancelled,
        Received,
        RedirectShopper,
        Pending
    }

    /// <summary>
    /// The enum has no converter of its own. The converter on Recurring.Contract is what turns
    /// these members into their EnumMember text.
    /// </summary>
    public enum Contract
    {
        /// <summary>
        /// This is the text the API receives. Changing it changes what is sent, but not the member
        /// name that code uses.
        /// </summary>
        [EnumMember(Value = "ONECLICK")]
        Oneclick,

        [EnumMember(Value = "RECURRING")]
        Recurring,

        [EnumMember(Value = "PAYOUT")]
        Payout
    }
}
