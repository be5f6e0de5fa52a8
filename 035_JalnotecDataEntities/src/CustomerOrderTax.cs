/*
 * Holds one tax entry of a CustomerOrder, tagged by the order id and TaxCode as NaturalKeyField
 * orders 0 and 1, with a description, a rate, an amount and a SortOrder integer.
 */
namespace Jalnotec.Data.Entities
{
    using Core.Interfaces.Data;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("CustomerOrderTax")]
    public class CustomerOrderTax : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerOrderId { get; set; }

        [StringLength(50)]
        [NaturalKeyField(Order = 1)]
        [Required(AllowEmptyStrings = true)]
        public virtual string TaxCode { get; set; } = string.Empty;

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string TaxDescription { get; set; } = string.Empty;

        /// <summary>
        /// TaxRate and TaxAmount are stored side by side, and nothing here derives one from the
        /// other.
        /// </summary>
        public virtual decimal TaxRate { get; set; }

        public virtual decimal TaxAmount { get; set; }

        public virtual int SortOrder { get; set; }

        public virtual CustomerOrder CustomerOrder { get; set; }
    }
}
