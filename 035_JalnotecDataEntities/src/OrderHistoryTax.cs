/*
 * Stores one tax entry of a stored order, with its code, rate, amount, description and a sort
 * position.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("OrderHistoryTax")]
    public class OrderHistoryTax : EntityBase
    {
        /// <summary>
        /// OrderHistoryId and TaxCode together form the natural key, so one order holds at most one
        /// entry per tax code under that key.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid OrderHistoryId { get; set; }
        [Required(AllowEmptyStrings = true), StringLength(50), NaturalKeyField(Order = 1)]
        public virtual string TaxCode { get; set; } = string.Empty;
        public virtual decimal TaxRate { get; set; }
        public virtual decimal TaxAmount { get; set; }
        /// <summary>
        /// An integer position used to order the entries; it defaults to 0.
        /// </summary>
        public virtual int SortOrder { get; set; }
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string TaxDescription { get; set; } = string.Empty;

        public virtual OrderHistory OrderHistory { get; set; }
    }
}
