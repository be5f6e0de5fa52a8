namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;

    /// <summary>
    /// One row per pair of products bought together, filled by the nightly maintenance job; the
    /// rate and score columns are computed there in SQL.
    /// </summary>
    [Table("ProductAlsoPurchasedWith")]
    public class ProductAlsoPurchasedWith : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid ProductId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid MatchProductId { get; set; }

        public virtual int CustomerCount { get; set; }

        public virtual int ProductCombinationCount { get; set; }

        public virtual double RepeatPurchaseRate { get; set; }

        public virtual double WeightedScore { get; set; }
    }
}
