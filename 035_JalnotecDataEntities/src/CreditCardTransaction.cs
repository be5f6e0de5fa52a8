/*
 * Describes one stored credit card transaction in the CreditCardTransaction table. It holds
 * amounts, optional order and currency ids with their navigation properties, gateway request and
 * response text, card and address-check values, and a Status string whose listed values sit as
 * constants in the nested StatusType class. Most string columns are Required with
 * AllowEmptyStrings and start as empty text, so validation rejects null but accepts empty, and a
 * new instance passes that check before any value is set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Common.Providers;

namespace Jalnotec.Data.Entities
{
    [Table("CreditCardTransaction")]
    public class CreditCardTransaction : EntityBase
    {
        /// <summary>
        /// Nullable, so a transaction row may carry no order id at all.
        /// </summary>
        public virtual Guid? CustomerOrderId { get; set; }

        public virtual decimal Amount { get; set; }

        public virtual bool PostedToErp { get; set; }

        public virtual Guid? CurrencyId { get; set; }

        /// <summary>
        /// Nullable, unlike Amount, so a missing value is stored as null rather than collapsing to
        /// 0.
        /// </summary>
        public virtual decimal? CurrencyAmount { get; set; }

        public virtual Currency Currency { get; set; }

        public virtual CustomerOrder CustomerOrder { get; set; }

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string TransactionType { get; set; } = string.Empty;

        /// <summary>
        /// The initializer runs when the object is constructed, so a new instance is stamped with
        /// DateTimeProvider.Current.Now at creation time, not when it is saved; assign it
        /// explicitly to record a different moment.
        /// </summary>
        public virtual DateTimeOffset TransactionDate { get; set; } = DateTimeProvider.Current.Now;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Result { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(200)]
        public virtual string AuthCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(256)]
        public virtual string PNRef { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(1024)]
        public virtual string RespMsg { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(1024)]
        public virtual string RespText { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(250)]
        public virtual string AvsAddr { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string AvsZip { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Cvv2Match { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string RequestId { get; set; } = string.Empty;

        /// <summary>
        /// Neither this nor ResponseString has StringLength, so validation puts no upper bound on
        /// the length of the raw request and response text; only null is rejected.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string RequestString { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        public virtual string ResponseString { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to StatusType.NotApplicable, the string "N/A". The column is free text up to 50
        /// characters, so nothing here stops a value outside the StatusType constants.
        /// </summary>
        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Status { get; set; } = StatusType.NotApplicable;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CreditCardNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string ExpirationDate { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string OrderNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string ShipmentNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string CustomerNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Site { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string OrigId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string BankCode { get; set; } = string.Empty;

        /// <summary>
        /// Token1, Token2 and GatewayProfileId carry StringLength but no Required, so unlike most
        /// strings here they may be set to null and still validate, though they start as empty
        /// text.
        /// </summary>
        [StringLength(200)]
        public virtual string Token1 { get; set; } = string.Empty;

        [StringLength(200)]
        public virtual string Token2 { get; set; } = string.Empty;

        [StringLength(200)]
        public virtual string GatewayProfileId { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(200)]
        public virtual string CardType { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string InvoiceNumber { get; set; } = string.Empty;

        /// <summary>
        /// String constants for the Status column. Being const, their values are copied into
        /// calling code at compile time, so changing a value means rebuilding everything that uses
        /// it.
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
    }
}
