/*
 * Stores one invoice line in the InvoiceHistoryLine table, belonging to an InvoiceHistory header
 * and carrying product, order, quantity, pricing, discount and tax figures. Its natural key is the
 * header id, then LineNumber, then ReleaseNumber.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("InvoiceHistoryLine")]
    public class InvoiceHistoryLine : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid InvoiceHistoryId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual decimal LineNumber { get; set; }

        [NaturalKeyField(Order = 2)]
        public virtual decimal ReleaseNumber { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string LineType { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ErpOrderNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ProductErpNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string CustomerProductNumber { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string LinePOReference { get; set; } = string.Empty;

        /// <summary>
        /// Description and Notes have no StringLength, unlike the other text fields here, which
        /// stop at 50.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public virtual string Description { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Warehouse { get; set; } = string.Empty;

        /// <summary>
        /// Quantity, prices, discounts, totals and tax are stored as given; nothing here multiplies
        /// QtyInvoiced by UnitPrice or applies DiscountPercent or TaxRate.
        /// </summary>
        public virtual decimal QtyInvoiced { get; set; }

        public virtual decimal UnitPrice { get; set; }

        public virtual decimal DiscountPercent { get; set; }

        public virtual decimal DiscountAmount { get; set; }

        public virtual decimal LineTotal { get; set; }

        public virtual decimal TaxRate { get; set; }

        public virtual decimal TaxAmount { get; set; }

        [Required(AllowEmptyStrings = true)]
        public virtual string Notes { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string UnitOfMeasure { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string ShipmentNumber { get; set; } = string.Empty;

        /// <summary>
        /// The two with-VAT prices are separate columns from UnitPrice and LineTotal and are not
        /// derived from TaxRate on this class.
        /// </summary>
        public virtual decimal NetPriceWithVat { get; set; }

        public virtual decimal UnitPriceWithVat { get; set; }

        public virtual InvoiceHistory InvoiceHistory { get; set; }
    }
}
