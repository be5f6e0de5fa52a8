/*
 * Stores an invoice header in the InvoiceHistory table, with customer references, status,
 * currency, monetary totals, terms and dates, two address blocks, notes and a VAT number. Line and
 * tax rows hang off it through the InvoiceHistoryLines and InvoiceHistoryTaxes collections, whose
 * items carry this header's id. Every amount is stored as given: no property computes a total,
 * balance or due date from the others.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("InvoiceHistory")]
    public class InvoiceHistory : EntityBase
    {
        /// <summary>
        /// The only field marked as natural key here, unlike the line and tax rows, which use
        /// composite keys that start with the header id.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField]
        public virtual string InvoiceNumber { get; set; } = string.Empty;

        /// <summary>
        /// Set at construction from DateTimeProvider's current time with the time part dropped; an
        /// object built at 15:40 gets midnight of that same day.
        /// </summary>
        public virtual DateTime InvoiceDate { get; set; } = DateTimeProvider.Current.Now.Date;

        public virtual bool IsOpen { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string InvoiceType { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CustomerNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CustomerSequence { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CustomerPO { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Status { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CurrencyCode { get; set; } = string.Empty;

        /// <summary>
        /// The amounts below are independent stored decimals; ProductTotal 100, DiscountAmount 10
        /// and TaxAmount 9 do not make InvoiceTotal 99 unless whoever fills the row sets it so.
        /// </summary>
        public virtual decimal ProductTotal { get; set; }

        public virtual decimal DiscountAmount { get; set; }

        public virtual decimal ShippingAndHandling { get; set; }

        public virtual decimal OtherCharges { get; set; }

        public virtual decimal TaxAmount { get; set; }

        public virtual decimal InvoiceTotal { get; set; }

        /// <summary>
        /// Kept apart from InvoiceTotal and not reduced by anything on this class.
        /// </summary>
        public virtual decimal CurrentBalance { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Terms { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to the same construction-time date as InvoiceDate, so a new header is due on
        /// its own invoice date until DueDate is set.
        /// </summary>
        public virtual DateTime DueDate { get; set; } = DateTimeProvider.Current.Now.Date;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ShipCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Salesperson { get; set; } = string.Empty;

        /// <summary>
        /// The BT fields and the ST fields below form two address blocks with matching limits: 100
        /// characters for company, both address lines, city and country, and 50 for state and
        /// postal code.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string BTCompanyName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string BTAddress1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string BTAddress2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string BTCity { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string BTState { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string BTPostalCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string BTCountry { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string STCompanyName { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string STAddress1 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string STAddress2 { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string STCity { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string STState { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string STPostalCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string STCountry { get; set; } = string.Empty;

        /// <summary>
        /// No StringLength, so validation puts no upper bound on the notes.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Notes { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CustomerVatNumber { get; set; } = string.Empty;

        /// <summary>
        /// A separate VAT figure for shipping, not folded into ShippingAndHandling or TaxAmount
        /// here.
        /// </summary>
        public virtual decimal ShippingVatAmount { get; set; }

        public virtual ICollection<InvoiceHistoryLine> InvoiceHistoryLines { get; set; } = new HashSet<InvoiceHistoryLine>();

        public virtual ICollection<InvoiceHistoryTax> InvoiceHistoryTaxes { get; set; } = new HashSet<InvoiceHistoryTax>();
    }
}
