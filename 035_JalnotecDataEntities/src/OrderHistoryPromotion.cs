/*
 * Records a promotion applied to a stored order, linked to the order and optionally to one of its
 * lines, and to the promotion and optionally its result.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
    [Table("OrderHistoryPromotion")]
    public class OrderHistoryPromotion : EntityBase
    {
        public virtual Guid OrderHistoryId { get; set; }
        /// <summary>
        /// Null leaves the record tied to the order but to no single line.
        /// </summary>
        public virtual Guid? OrderHistoryLineId { get; set; }
        public virtual decimal? Amount { get; set; }
        /// <summary>
        /// Has no initializer and no Required attribute, so it may stay null.
        /// </summary>
        public virtual string Name { get; set; }
        public virtual Guid PromotionId { get; set; }
        public virtual Guid? PromotionResultId { get; set; }

        public virtual OrderHistory OrderHistory { get; set; }
        public virtual OrderHistoryLine OrderHistoryLine { get; set; }
        public virtual Promotion Promotion { get; set; }
        public virtual PromotionResult PromotionResult { get; set; }
    }
}
