/*
 * Records one credit card transaction, mapped to the CreditCardTransaction table: the raw request
 * and response text, the result fields parsed from them, the card and order details, the amount
 * with an optional currency, and an optional link to a customer order. Every string column starts
 * as an empty string. Most carry Required(AllowEmptyStrings = true), so validation rejects null
 * but accepts "". Status is a plain string holding one of the StatusType constants. It defaults to
 * the same "N/A" text as StatusType.NotApplicable.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Common.Providers;

    [System.ComponentModel.DataAnnotations.Schema.Table("CreditCardTransaction")]
    public class CreditCardTransaction : EntityBase
    {
        /// <summary>
        /// Nullable key for the CustomerOrder navigation below, so a transaction can exist with no
        /// order at all; null leaves that navigation empty.
        /// </summary>
        public virtual Guid? CustomerOrderId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string TransactionType { get; set; } = string.Empty;

        /// <summary>
        /// The initializer runs when the object is constructed, so each new instance is stamped
        /// with DateTimeProvider.Current.Now at creation time, not when it is saved.
        /// </summary>
        public virtual DateTimeOffset TransactionDate { get; set; } = DateTimeProvider.Current.Now;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Result { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(200)]
        public virtual string AuthCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        public virtual string PNRef { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string RespMsg { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string RespText { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public virtual string AvsAddr { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string AvsZip { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Cvv2Match { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string RequestId { get; set; } = string.Empty;

        /// <summary>
        /// RequestString and ResponseString have no StringLength, so unlike the other text columns
        /// their length is not capped by validation.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string RequestString { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string ResponseString { get; set; } = string.Empty;

        /// <summary>
        /// The default literal repeats StatusType.NotApplicable, so the two must change together or
        /// new rows would start with a value outside the StatusType set.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Status { get; set; } = "N/A";

        /// <summary>
        /// Non-nullable, so an unset amount reads as 0, whereas CurrencyAmount stays null when
        /// unset.
        /// </summary>
        public virtual decimal Amount { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CreditCardNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ExpirationDate { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string OrderNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ShipmentNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CustomerNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Site { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string OrigId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string BankCode { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to false, so a new transaction starts as not posted.
        /// </summary>
        public virtual bool PostedToErp { get; set; }

        /// <summary>
        /// Token1, Token2 and GatewayProfileId lack Required, so null passes validation for these
        /// three even though they also start as empty strings.
        /// </summary>
        [StringLength(200)]
        public virtual string Token1 { get; set; } = string.Empty;

        [StringLength(200)]
        public virtual string Token2 { get; set; } = string.Empty;

        [StringLength(200)]
        public virtual string GatewayProfileId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(200)]
        public virtual string CardType { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string InvoiceNumber { get; set; } = string.Empty;

        public virtual Guid? CurrencyId { get; set; }

        public virtual decimal? CurrencyAmount { get; set; }

        /// <summary>
        /// Nested holder of the Status strings; because Status is a string of at most 50 characters
        /// and not an enum, nothing in the type system stops values outside this set.
        /// </summary>
        public class StatusType
        {
            public const string OpenAuthorization = "Open";

            public const string CapturedAuthorization = "Captured";

            public const string Voided = "Voided";

            public const string Submitted = "Submitted";

            public const string Error = "Error";

            public const string NotSubmitted = "NotSubmitted";

            public const string SubmittedToERP = "SubmittedToERP";

            public const string NotApplicable = "N/A";
        }

        /// <summary>
        /// Navigation for CurrencyId; both stay null when the transaction carries no currency.
        /// </summary>
        public virtual Currency Currency { get; set; }

        public virtual CustomerOrder CustomerOrder { get; set; }
    }
}
