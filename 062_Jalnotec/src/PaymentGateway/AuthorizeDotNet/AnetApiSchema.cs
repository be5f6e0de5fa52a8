// The Authorize.Net XML API's schema types (generated proxy types) that the gateway and the
// other schema files use and no file holds: the requests and answers the gateway sends, with the
// members its callers use; the types that are only named by other schema types have none.
namespace Jalnotec.PaymentGateway.AuthorizeDotNet
{
    using System.Xml.Serialization;

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlInclude(typeof(createTransactionRequest))]
    [XmlInclude(typeof(getCustomerProfileRequest))]
    [XmlInclude(typeof(createCustomerProfileRequest))]
    [XmlInclude(typeof(createCustomerPaymentProfileRequest))]
    [XmlInclude(typeof(createCustomerShippingAddressRequest))]
    [XmlInclude(typeof(deleteCustomerPaymentProfileRequest))]
    public partial class ANetApiRequest
    {
        /// <summary>
        /// Members are written in declaration order, with base-class members first. A
        /// createTransactionRequest therefore writes merchantAuthentication, clientId and refId,
        /// then transactionRequest.
        /// </summary>
        public merchantAuthenticationType merchantAuthentication { get; set; }

        /// <summary>
        /// When this is null, XmlSerializer writes no clientId element at all. The same holds for
        /// every reference-typed member in this namespace.
        /// </summary>
        public string clientId { get; set; }

        public string refId { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlInclude(typeof(createTransactionResponse))]
    [XmlInclude(typeof(getCustomerProfileResponse))]
    [XmlInclude(typeof(createCustomerProfileResponse))]
    [XmlInclude(typeof(createCustomerPaymentProfileResponse))]
    [XmlInclude(typeof(createCustomerShippingAddressResponse))]
    [XmlInclude(typeof(deleteCustomerPaymentProfileResponse))]
    public partial class ANetApiResponse
    {
        /// <summary>
        /// Every answer type derives from this, so refId, messages and sessionToken read the same
        /// way whatever the call.
        /// </summary>
        public string refId { get; set; }

        /// <summary>
        /// The overall outcome of a call. The transaction-level detail sits separately, in
        /// createTransactionResponse.transactionResponse.
        /// </summary>
        public messagesType messages { get; set; }

        public string sessionToken { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class merchantAuthenticationType
    {
        public string name { get; set; }

        /// <summary>
        /// XmlChoiceIdentifier takes the element name for Item from ItemElementName. With
        /// ItemElementName set to transactionKey, Item is written as
        /// &lt;transactionKey&gt;value&lt;/transactionKey&gt;. Every choice is typed string, so
        /// Item must hold a string.
        /// </summary>
        [XmlElement("accessToken", typeof(string))]
        [XmlElement("clientKey", typeof(string))]
        [XmlElement("mobileDeviceId", typeof(string))]
        [XmlElement("password", typeof(string))]
        [XmlElement("sessionToken", typeof(string))]
        [XmlElement("transactionKey", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        /// <summary>
        /// XmlIgnore keeps the selector out of the XML, and on reading the serializer fills it from
        /// the element it found. Left unset, it is accessToken, the first member, so Item goes out
        /// under that name.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }
    }

    /// <summary>
    /// The member names must match the XmlElement names on merchantAuthenticationType.Item exactly,
    /// because XmlSerializer pairs them by name; renaming one breaks the choice.
    /// </summary>
    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public enum ItemChoiceType
    {
        accessToken,
        clientKey,
        mobileDeviceId,
        password,
        sessionToken,
        transactionKey
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class messagesType
    {
        /// <summary>
        /// Read by member name, as Ok or Error. Any other text makes XmlSerializer throw an
        /// InvalidOperationException while deserializing.
        /// </summary>
        public messageTypeEnum resultCode { get; set; }

        /// <summary>
        /// XmlElement on an array writes each entry as its own message element directly inside
        /// messages, with no wrapping element.
        /// </summary>
        [XmlElement("message")]
        public messagesTypeMessage[] message { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class messagesTypeMessage
    {
        public string code { get; set; }

        public string text { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public enum messageTypeEnum
    {
        Ok,
        Error
    }

    /// <summary>
    /// XmlSerializer writes these by member name, for example priorAuthCaptureTransaction, so the
    /// names must keep the schema's spelling and case.
    /// </summary>
    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public enum transactionTypeEnum
    {
        authOnlyTransaction,
        authCaptureTransaction,
        captureOnlyTransaction,
        refundTransaction,
        priorAuthCaptureTransaction,
        voidTransaction,
        getDetailsTransaction,
        authOnlyContinueTransaction,
        authCaptureContinueTransaction
    }

    /// <summary>
    /// The same name rule applies. createCustomerPaymentProfileRequest writes this value only when
    /// validationModeSpecified is true.
    /// </summary>
    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public enum validationModeEnum
    {
        none,
        testMode,
        liveMode,
        oldLiveMode
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class createTransactionRequest : ANetApiRequest
    {
        /// <summary>
        /// XmlInclude on ANetApiRequest lets this type be serialized through a base-typed
        /// reference, with xsi:type naming it. As a root, it becomes the createTransactionRequest
        /// element in the schema namespace.
        /// </summary>
        public transactionRequestType transactionRequest { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class createTransactionResponse : ANetApiResponse
    {
        /// <summary>
        /// One answer can carry both the transaction result and a profile result in
        /// profileResponse. Either is null when the answer lacks that element.
        /// </summary>
        public transactionResponse transactionResponse { get; set; }

        public createProfileResponse profileResponse { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class transactionResponse
    {
        /// <summary>
        /// Kept as text, like all of transactionResponse's codes, so a value outside any known list
        /// still reads without an exception.
        /// </summary>
        public string responseCode { get; set; }

        public string rawResponseCode { get; set; }

        public string authCode { get; set; }

        public string avsResultCode { get; set; }

        public string cvvResultCode { get; set; }

        public string cavvResultCode { get; set; }

        public string transId { get; set; }

        public string refTransID { get; set; }

        public string transHash { get; set; }

        public string testRequest { get; set; }

        public string accountNumber { get; set; }

        public string accountType { get; set; }

        /// <summary>
        /// XmlArrayItem puts the entries inside a messages wrapper, one message element each,
        /// unlike messagesType.message, which has no wrapper. IsNullable false means null entries
        /// are not written as nil.
        /// </summary>
        [XmlArrayItem("message", IsNullable = false)]
        public transactionResponseMessage[] messages { get; set; }

        /// <summary>
        /// Uses the same wrapped form under errors. An answer without it leaves the array null, not
        /// empty.
        /// </summary>
        [XmlArrayItem("error", IsNullable = false)]
        public transactionResponseError[] errors { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class transactionResponseMessage
    {
        public string code { get; set; }

        public string description { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class transactionResponseError
    {
        public string errorCode { get; set; }

        public string errorText { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class createProfileResponse
    {
        /// <summary>
        /// Read separately from the answer's top-level messages.
        /// </summary>
        public messagesType messages { get; set; }

        /// <summary>
        /// Text, so it passes straight into the customerProfileId members of the profile requests
        /// in this namespace.
        /// </summary>
        public string customerProfileId { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class getCustomerProfileRequest : ANetApiRequest
    {
        /// <summary>
        /// The three lookup keys are independent. Only the ones that are set are written, because
        /// null members are left out.
        /// </summary>
        public string customerProfileId { get; set; }

        public string merchantCustomerId { get; set; }

        public string email { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class getCustomerProfileResponse : ANetApiResponse
    {
        /// <summary>
        /// The masked form, which carries the ids that the request-side customerProfileType lacks.
        /// </summary>
        public customerProfileMaskedType profile { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class customerProfileBaseType
    {
        /// <summary>
        /// Shared by the request and answer profile forms, and written before their own members.
        /// </summary>
        public string merchantCustomerId { get; set; }

        public string description { get; set; }

        public string email { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class customerProfileType : customerProfileBaseType
    {
        /// <summary>
        /// XmlElement on the array gives repeated paymentProfiles elements directly inside the
        /// profile, one per entry, with no wrapper. shipToList below works the same way.
        /// </summary>
        [XmlElement("paymentProfiles")]
        public customerPaymentProfileType[] paymentProfiles { get; set; }

        [XmlElement("shipToList")]
        public customerAddressType[] shipToList { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class customerProfileMaskedType : customerProfileBaseType
    {
        /// <summary>
        /// The answer form adds the profile id. Its entries carry customerPaymentProfileId and
        /// customerAddressId, which are ids that the create and delete requests here take.
        /// </summary>
        public string customerProfileId { get; set; }

        [XmlElement("paymentProfiles")]
        public customerPaymentProfileMaskedType[] paymentProfiles { get; set; }

        [XmlElement("shipToList")]
        public customerAddressExType[] shipToList { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class customerPaymentProfileType
    {
        public customerAddressType billTo { get; set; }

        public paymentType payment { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class customerPaymentProfileMaskedType
    {
        public string customerProfileId { get; set; }

        /// <summary>
        /// The id that deleteCustomerPaymentProfileRequest takes together with the profile id.
        /// </summary>
        public string customerPaymentProfileId { get; set; }

        public customerAddressType billTo { get; set; }

        public paymentMaskedType payment { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class createCustomerProfileRequest : ANetApiRequest
    {
        /// <summary>
        /// Sent in the request-side form, without ids. The answer returns the new
        /// customerProfileId.
        /// </summary>
        public customerProfileType profile { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class createCustomerProfileResponse : ANetApiResponse
    {
        /// <summary>
        /// This model keeps only the new profile's id. XmlSerializer ignores any other elements in
        /// the answer when reading.
        /// </summary>
        public string customerProfileId { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class createCustomerPaymentProfileRequest : ANetApiRequest
    {
        /// <summary>
        /// The text id of an existing profile, as returned by createCustomerProfileResponse or
        /// getCustomerProfileResponse.
        /// </summary>
        public string customerProfileId { get; set; }

        public customerPaymentProfileType paymentProfile { get; set; }

        /// <summary>
        /// A value type, so it has no null state. Without the flag below, it would always be
        /// written, even when left at none.
        /// </summary>
        public validationModeEnum validationMode { get; set; }

        /// <summary>
        /// Follows XmlSerializer's Specified convention: validationMode is written only while this
        /// is true. For example, setting testMode together with true sends
        /// &lt;validationMode&gt;testMode&lt;/validationMode&gt;. XmlIgnore keeps the flag itself
        /// out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool validationModeSpecified { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class createCustomerPaymentProfileResponse : ANetApiResponse
    {
        public string customerProfileId { get; set; }

        /// <summary>
        /// Together with customerProfileId, identifies the new payment profile for
        /// deleteCustomerPaymentProfileRequest.
        /// </summary>
        public string customerPaymentProfileId { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class createCustomerShippingAddressRequest : ANetApiRequest
    {
        public string customerProfileId { get; set; }

        /// <summary>
        /// The request-side address type. The answer returns the new address's id in
        /// customerAddressId.
        /// </summary>
        public customerAddressType address { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class createCustomerShippingAddressResponse : ANetApiResponse
    {
        public string customerProfileId { get; set; }

        public string customerAddressId { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class deleteCustomerPaymentProfileRequest : ANetApiRequest
    {
        public string customerProfileId { get; set; }

        /// <summary>
        /// Both ids are needed. The answer type adds nothing beyond the common messages.
        /// </summary>
        public string customerPaymentProfileId { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlRoot(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd", IsNullable = false)]
    public partial class deleteCustomerPaymentProfileResponse : ANetApiResponse
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlInclude(typeof(customerAddressType))]
    public partial class nameAndAddressType
    {
        /// <summary>
        /// XmlInclude above lets customerAddressType be written wherever this type is declared,
        /// marked with xsi:type. The members follow in declaration order, and null ones are
        /// omitted.
        /// </summary>
        public string firstName { get; set; }

        public string lastName { get; set; }

        public string company { get; set; }

        public string address { get; set; }

        public string city { get; set; }

        public string state { get; set; }

        public string zip { get; set; }

        public string country { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class customerAddressExType : customerAddressType
    {
        /// <summary>
        /// Adds the stored address id to the base address fields, and is written after them.
        /// </summary>
        public string customerAddressId { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlInclude(typeof(creditCardType))]
    public partial class creditCardSimpleType
    {
        /// <summary>
        /// XmlInclude lets a creditCardType be carried where this simple type is declared. The card
        /// number and expiry stay text.
        /// </summary>
        public string cardNumber { get; set; }

        public string expirationDate { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    [XmlInclude(typeof(orderExType))]
    public partial class orderType
    {
        /// <summary>
        /// XmlInclude adds orderExType, whose purchaseOrderNumber is written after these two base
        /// members.
        /// </summary>
        public string invoiceNumber { get; set; }

        public string description { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class orderExType : orderType
    {
        public string purchaseOrderNumber { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class paymentProfile
    {
        public string paymentProfileId { get; set; }

        public string cardCode { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class profileTransAuthCaptureType : profileTransOrderType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class profileTransAuthOnlyType : profileTransOrderType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class profileTransCaptureOnlyType : profileTransOrderType
    {
        /// <summary>
        /// Written after the inherited members.
        /// </summary>
        public string approvalCode { get; set; }
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class extendedAmountType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class subsequentAuthInformation
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class solutionType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class ccAuthenticationType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class transRetailInfoType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class settingType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class userField
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class subMerchantType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class paymentEmvType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class encryptedTrackDataType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class opaqueDataType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class payPalType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class creditCardTrackType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class KeyManagementSchemeDUKPTMode
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class KeyManagementSchemeDUKPTDeviceInfo
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class KeyManagementSchemeDUKPTEncryptedData
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class driversLicenseType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class tokenMaskedType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class FDSFilterType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class subscriptionPaymentType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class returnedItemType
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class transactionDetailsTypeTag
    {
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public partial class customerProfileIdType
    {
    }

    /// <summary>
    /// The names below are written exactly as spelled, so businessChecking goes out as
    /// businessChecking. Keep the schema's spelling when editing.
    /// </summary>
    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public enum bankAccountTypeEnum
    {
        checking,
        savings,
        businessChecking
    }

    /// <summary>
    /// The upper-case members are the literal values sent, for example WEB.
    /// </summary>
    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public enum echeckTypeEnum
    {
        PPD,
        WEB,
        CCD,
        TEL,
        ARC,
        BOC
    }

    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public enum customerTypeEnum
    {
        individual,
        business
    }

    /// <summary>
    /// Has the single member DECRYPT, written as that text.
    /// </summary>
    [XmlType(Namespace = "AnetApi/xml/v1/schema/AnetApiSchema.xsd")]
    public enum OperationType
    {
        DECRYPT
    }
}
