/*
 * Holds the VAT code, rate, amount and taxable flag for one order line.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("OrderLineVat")]
    public class OrderLineVat : EntityBase
    {
        /// <summary>
        /// OrderLineId and VatCodeId together form the natural key.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid OrderLineId { get; set; }
        [NaturalKeyField(Order = 1)]
        public virtual Guid VatCodeId { get; set; }

        public virtual OrderLine OrderLine { get; set; }
        public virtual VatCode VatCode { get; set; }

        public virtual decimal VatRate { get; set; }
        public virtual decimal VatAmount { get; set; }
        /// <summary>
        /// Starts as true, so a new record counts as taxable unless it is set to false.
        /// </summary>
        public virtual bool Taxable { get; set; } = true;
    }
}
