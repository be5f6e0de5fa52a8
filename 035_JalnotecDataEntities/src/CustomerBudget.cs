/*
 * Maps one row of the CustomerBudget table, holding budget and actual amounts for thirteen periods
 * of one fiscal year. Each row is keyed by customer, an optional ship-to customer and an optional
 * user profile. Each key Id has a matching navigation property.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using Jalnotec.Core.Interfaces.Data;

    [Table("CustomerBudget")]
    public class CustomerBudget : EntityBase
    {
        /// <summary>
        /// The natural key is CustomerId, then ShipToCustomerId, then UserProfileId, then
        /// FiscalYear.
        /// </summary>
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerId { get; set; }

        /// <summary>
        /// Nullable, unlike CustomerId, so this position of the natural key can be left empty.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        public virtual Guid? ShipToCustomerId { get; set; }

        [NaturalKeyField(Order = 2)]
        public virtual Guid? UserProfileId { get; set; }

        /// <summary>
        /// Last position of the natural key; it is a plain int and this class does no range check
        /// on it.
        /// </summary>
        [NaturalKeyField(Order = 3)]
        public virtual int FiscalYear { get; set; }

        /// <summary>
        /// All amounts are nullable decimals, so an unset period reads as null rather than zero,
        /// and sums must handle null explicitly.
        /// </summary>
        public virtual decimal? Period1Budget { get; set; }

        public virtual decimal? Period2Budget { get; set; }

        public virtual decimal? Period3Budget { get; set; }

        public virtual decimal? Period4Budget { get; set; }

        public virtual decimal? Period5Budget { get; set; }

        public virtual decimal? Period6Budget { get; set; }

        public virtual decimal? Period7Budget { get; set; }

        public virtual decimal? Period8Budget { get; set; }

        public virtual decimal? Period9Budget { get; set; }

        public virtual decimal? Period10Budget { get; set; }

        public virtual decimal? Period11Budget { get; set; }

        public virtual decimal? Period12Budget { get; set; }

        /// <summary>
        /// Thirteen periods are stored as separate columns rather than a collection, so code that
        /// reads a whole year must name each of Period1 through Period13.
        /// </summary>
        public virtual decimal? Period13Budget { get; set; }

        public virtual decimal? Period1Actual { get; set; }

        public virtual decimal? Period2Actual { get; set; }

        public virtual decimal? Period3Actual { get; set; }

        public virtual decimal? Period4Actual { get; set; }

        public virtual decimal? Period5Actual { get; set; }

        public virtual decimal? Period6Actual { get; set; }

        public virtual decimal? Period7Actual { get; set; }

        public virtual decimal? Period8Actual { get; set; }

        public virtual decimal? Period9Actual { get; set; }

        public virtual decimal? Period10Actual { get; set; }

        public virtual decimal? Period11Actual { get; set; }

        public virtual decimal? Period12Actual { get; set; }

        public virtual decimal? Period13Actual { get; set; }

        /// <summary>
        /// These navigation properties pair with CustomerId, ShipToCustomerId and UserProfileId;
        /// the last two may have no related row when their Id is null.
        /// </summary>
        public virtual Customer Customer { get; set; }

        public virtual Customer ShipToCustomer { get; set; }

        public virtual UserProfile UserProfile { get; set; }
    }
}
