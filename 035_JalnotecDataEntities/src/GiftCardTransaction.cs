/*
 * Records one amount moved on a gift card, optionally tied to a customer order, with a currency
 * amount and a transaction time.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;

    [Table("GiftCardTransaction")]
    public class GiftCardTransaction : EntityBase
    {
        public virtual decimal Amount { get; set; }

        public virtual decimal? CurrencyAmount { get; set; }

        public virtual GiftCard GiftCard { get; set; }

        /// <summary>
        /// Comes second in the natural key after GiftCardId and is nullable, so a transaction may
        /// have no order.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public virtual Guid? CustomerOrderId { get; set; }

        public virtual CustomerOrder CustomerOrder { get; set; }

        [NaturalKeyField(Order = 0)]
        public virtual Guid GiftCardId { get; set; }

        public virtual DateTimeOffset TransactionDate { get; set; } = DateTimeProvider.Current.Now;
    }
}
