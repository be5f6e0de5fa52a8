/*
 * Ties a user profile, cost code and quantity to an order line, optionally pointing to a second
 * order line as well.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
    [Table("OrderLineRequisition")]
    public class OrderLineRequisition : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid OrderLineId { get; set; }
        /// <summary>
        /// Nullable yet part of the natural key, so rows with no original line are keyed by
        /// OrderLineId plus null.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public virtual Guid? OriginalOrderLineId { get; set; }
        public virtual Guid UserProfileId { get; set; }
        [Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string CostCode { get; set; } = string.Empty;
        public virtual decimal QtyOrdered { get; set; }

        public virtual OrderLine OrderLine { get; set; }
        /// <summary>
        /// Both navigations target OrderLine, one through OrderLineId and the other through
        /// OriginalOrderLineId.
        /// </summary>
        public virtual OrderLine OriginalOrderLine { get; set; }
        public virtual UserProfile UserProfile { get; set; }
    }
}
