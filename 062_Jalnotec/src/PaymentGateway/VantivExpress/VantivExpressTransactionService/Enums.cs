// The Express transaction service's schema enumerations that the generated types name and no file held.
// Those that 060's account service reference also holds have its members; the others, written from their
// callers, have the members the gateway sets after the schema's UseDefault.
namespace Jalnotec.PaymentGateway.VantivExpress.VantivExpressTransactionService
{
    using System.Xml.Serialization;

    /// <summary>
    /// No member in this file has an explicit value, so the first member is 0 and is what a new
    /// field of the type holds until it is set. XmlSerializer writes and reads the member name as
    /// text, so an AmountSign always goes out as UseDefault.
    /// </summary>
    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum AmountSign
    {
        /// <summary>
        /// XmlSerializer maps text back only onto member names, so for this and every other
        /// one-member enum here, a reply carrying any other name for the type throws during
        /// deserialization instead of mapping to a value.
        /// </summary>
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum AutoRentalAuditAdjustmentCode
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum AutoRentalDistanceUnit
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum AutoRentalVehicleClassCode
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum BatchCloseType
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum BatchGroupingCode
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum BatchIndexCode
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum BatchQueryType
    {
        UseDefault,
    }

    /// <summary>
    /// Values are written as the texts False and True, spelled exactly like the members, not as the
    /// lowercase xs:boolean forms; an unset field is False, since False is 0.
    /// </summary>
    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum BooleanType
    {
        False,
        True,
    }

    /// <summary>
    /// Declaration order fixes the numbers: UseDefault 0, NotProvided 1, Provided 2, Illegible 3,
    /// CustomerIllegible 4. Only the names travel in the XML, but anything that stores or casts the
    /// number depends on this order.
    /// </summary>
    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum CVVPresenceCode
    {
        UseDefault,
        NotProvided,
        Provided,
        Illegible,
        CustomerIllegible,
    }

    /// <summary>
    /// There is no UseDefault member, so a field never set is Regular, value 0, and is serialized
    /// as the text Regular.
    /// </summary>
    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum CVVResponseType
    {
        Regular,
        Extended,
    }

    /// <summary>
    /// For example, a field set to ContactlessChipRead holds 7 in memory and is written as the text
    /// ContactlessChipRead. Renaming a member changes the text sent, while reordering changes only
    /// the number.
    /// </summary>
    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum CardInputCode
    {
        UseDefault,
        Unknown,
        MagstripeRead,
        ContactlessMagstripeRead,
        ManualKeyed,
        ManualKeyedMagstripeFailure,
        ChipRead,
        ContactlessChipRead,
        ManualKeyedChipReadFailure,
        MagstripeReadChipReadFailure,
        MagstripeReadNonTechnicalFallback,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum CardPresentCode
    {
        UseDefault,
        Unknown,
        Present,
        NotPresent,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum CardholderPresentCode
    {
        UseDefault,
        Unknown,
        Present,
        NotPresent,
        MailOrder,
        PhoneOrder,
        StandingAuth,
        ECommerce,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum CheckType
    {
        Personal,
        Business,
    }

    /// <summary>
    /// With no UseDefault member, an unset consent field is NotUsed (0). CheckType and
    /// DDAAccountType likewise fall back to their first members, Personal and Checking.
    /// </summary>
    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum ConsentCode
    {
        NotUsed,
        FaceToFace,
        Phone,
        Internet,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum DDAAccountType
    {
        Checking,
        Savings,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum Device
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum DeviceInputCode
    {
        UseDefault,
    }

    /// <summary>
    /// Default is an ordinary member name, written as the text Default, and is the value of an
    /// unset field. EncryptionFormat below follows the same pattern, with Format1 through Format9.
    /// </summary>
    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum EMVEncryptionFormat
    {
        Default,
        Format1,
        Format2,
        Format3,
        Format4,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum EncryptionFormat
    {
        Default,
        Format1,
        Format2,
        Format3,
        Format4,
        Format5,
        Format6,
        Format7,
        Format8,
        Format9,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum HealthcareAccountType
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum HealthcareAmountType
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum LodgingChargeType
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum LodgingPrestigiousPropertyCode
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum LodgingSpecialProgramCode
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum MarketCode
    {
        UseDefault,
        ECommerce,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum MotoECICode
    {
        UseDefault,
        NonAuthenticatedSecureECommerceTransaction,
    }

    /// <summary>
    /// Null is a member like any other, written as the text Null, and has nothing to do with a C#
    /// null reference. As value 0 it is also what an unset field holds; PASSUpdaterOption uses the
    /// same convention.
    /// </summary>
    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum PASSUpdaterBatchStatus
    {
        Null,
        IncludedInNextBatch,
        NotIncludedInNextBatch,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum PASSUpdaterOption
    {
        Null,
        AutoUpdateEnabled,
        AutoUpdateDisabled,
    }

    /// <summary>
    /// CreditCard is 1. A field left at UseDefault sends the text UseDefault, not CreditCard, so
    /// the value must be set explicitly when CreditCard is meant.
    /// </summary>
    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum PaymentAccountType
    {
        UseDefault,
        CreditCard,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum ReversalReason
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum ReversalType
    {
        UseDefault,
        System,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum RunFrequency
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum StatusType
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum TerminalCapabilityCode
    {
        UseDefault,
        KeyEntered,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum TerminalEnvironmentCode
    {
        UseDefault,
        ECommerce,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum TerminalType
    {
        UseDefault,
        ECommerce,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum TokenProvider
    {
        UseDefault,
    }

    [XmlType(Namespace = "https://transaction.elementexpress.com")]
    public enum TransactionSetupMethod
    {
        UseDefault,
    }
}
