/*
 * Maps a row of the CustomerBudget table: for one fiscal year it holds a budget amount and an
 * actual amount for each of thirteen periods. It also has navigation properties to the customer,
 * the optional ship-to customer and the optional user profile. The four NaturalKeyField
 * attributes, ordered 0 to 3, give the key, and the Guid id properties sit beside the navigation
 * properties that describe the same links.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities.Internal;

    /// <summary>
    /// The natural key is customer, then ship-to, then user profile, then fiscal year; ship-to and
    /// user profile are nullable, so a budget can apply to the whole customer or be narrowed to one
    /// ship-to or one user.
    /// </summary>
    [Table("CustomerBudget")]
    public class CustomerBudget : EntityBase
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerId { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid? ShipToCustomerId { get; set; }

        [NaturalKeyField(Order = 2)]
        public virtual Guid? UserProfileId { get; set; }

        /// <summary>
        /// FiscalYear is the last key part, so one customer, ship-to and user combination gets a
        /// separate row for each year.
        /// </summary>
        [NaturalKeyField(Order = 3)]
        public virtual int FiscalYear { get; set; }

        /// <summary>
        /// All period amounts are nullable, so a period with no figure is null rather than zero.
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

        public virtual decimal? Period13Budget { get; set; }

        /// <summary>
        /// The actual columns mirror the budget columns period by period, so Period1Actual pairs
        /// with Period1Budget, up to Period13.
        /// </summary>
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

        public virtual Customer Customer { get; set; }

        /// <summary>
        /// ShipToCustomer is a second Customer reference and matches ShipToCustomerId by name, not
        /// CustomerId.
        /// </summary>
        public virtual Customer ShipToCustomer { get; set; }

        public virtual UserProfile UserProfile { get; set; }
    }
}
