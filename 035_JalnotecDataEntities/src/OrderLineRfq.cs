/*
 * Stores eleven BreakQty values, eleven Amount values and a MaxQty for one order line, keyed by
 * that order line alone.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("OrderLineRfq")]
    public class OrderLineRfq : EntityBase
    {
        /// <summary>
        /// OrderLineId is the only natural-key field, so under that key an order line has at most
        /// one record here. This matches the single OrderLineRfq reference on OrderLine.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid OrderLineId { get; set; }

        /// <summary>
        /// BreakQty01 to BreakQty11 and Amount01 to Amount11 share numeric suffixes, giving eleven
        /// slots. Slots that are never set keep the default 0, which cannot be told apart from a
        /// deliberate 0.
        /// </summary>
        public virtual decimal BreakQty01 { get; set; }
        public virtual decimal BreakQty02 { get; set; }
        public virtual decimal BreakQty03 { get; set; }
        public virtual decimal BreakQty04 { get; set; }
        public virtual decimal BreakQty05 { get; set; }
        public virtual decimal BreakQty06 { get; set; }
        public virtual decimal BreakQty07 { get; set; }
        public virtual decimal BreakQty08 { get; set; }
        public virtual decimal BreakQty09 { get; set; }
        public virtual decimal BreakQty10 { get; set; }
        public virtual decimal BreakQty11 { get; set; }
        public virtual decimal Amount01 { get; set; }
        public virtual decimal Amount02 { get; set; }
        public virtual decimal Amount03 { get; set; }
        public virtual decimal Amount04 { get; set; }
        public virtual decimal Amount05 { get; set; }
        public virtual decimal Amount06 { get; set; }
        public virtual decimal Amount07 { get; set; }
        public virtual decimal Amount08 { get; set; }
        public virtual decimal Amount09 { get; set; }
        public virtual decimal Amount10 { get; set; }
        public virtual decimal Amount11 { get; set; }
        /// <summary>
        /// Non-nullable and defaults to 0.
        /// </summary>
        public virtual decimal MaxQty { get; set; }

        public virtual OrderLine OrderLine { get; set; }
    }
}
