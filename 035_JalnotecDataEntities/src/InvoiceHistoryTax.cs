/*
 * Stores one tax row for an invoice header in the InvoiceHistoryTax table, naturally keyed by the
 * header id and then TaxCode, with a description, rate, amount and sort order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("InvoiceHistoryTax")]
    public class InvoiceHistoryTax : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid InvoiceHistoryId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField(Order = 1)]
        public virtual string TaxCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string TaxDescription { get; set; } = string.Empty;

        public virtual decimal TaxRate { get; set; }

        public virtual decimal TaxAmount { get; set; }

        /// <summary>
        /// A plain int set by callers; nothing here keeps values unique or contiguous.
        /// </summary>
        public virtual int SortOrder { get; set; }

        public virtual InvoiceHistory InvoiceHistory { get; set; }
    }
}
