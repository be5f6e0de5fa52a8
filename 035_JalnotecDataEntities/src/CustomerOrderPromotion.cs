namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// This table may be used with unordered carts, orders has the same id as cart by throughout the process.
    /// </summary>
    [Table("CustomerOrderPromotion")]
    public class CustomerOrderPromotion : EntityBase
    {
        /// <summary>
        /// Not a natural key, so the same promotion can appear more than once per order, for
        /// example once for the whole order and once for each line.
        /// </summary>
        public virtual Guid CustomerOrderId { get; set; }

        public virtual Guid PromotionId { get; set; }

        // Order Line specific order promotion
        public virtual Guid? OrderLineId { get; set; }
        
        /// <summary>
        /// Nullable, so a row can record that a promotion applies without a computed amount.
        /// </summary>
        public virtual decimal? Amount { get; set; }

        public virtual Guid? PromotionResultId { get; set; }

        public virtual CustomerOrder CustomerOrder { get; set; }

        public virtual Promotion Promotion { get; set; }

        /// <summary>
        /// Order Line specific order promotion
        /// </summary>
        public virtual OrderLine OrderLine { get; set; }

        public virtual PromotionResult PromotionResult { get; set; }
    }
}
