/*
 * A named product set owned by a Customer, keyed by CustomerId and Name, with an activation time
 * and an optional deactivation time. Archive stamps DeactivateOn with the current time and Restore
 * clears it. Archived builds a filter expression from DeactivateOn, and ApplyArchived applies that
 * filter, or its Not() form, to a query.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Linq.Expressions;
    using Common.Extensions;
    using Core.Interfaces.Data;
    using Jalnotec.Common.Providers;
    using Jalnotec.Data.Interfaces;

    [Table("CustomerProductSet")]
    public class CustomerProductSet : EntityBase, IArchivable<CustomerProductSet>
    {
        public virtual Customer Customer { get; set; }
        
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerId { get; set; }

        [StringLength(255)]
        [Required(AllowEmptyStrings = true)]
        public virtual string Description { get; set; } = string.Empty;

        [StringLength(255)]
        [NaturalKeyField(Order = 1)]
        [Required(AllowEmptyStrings = true)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// ActivateOn is set to the current time at construction. It plays no part in the archive
        /// test.
        /// </summary>
        public virtual DateTimeOffset ActivateOn { get; set; } = DateTimeProvider.Current.Now;

        public virtual DateTimeOffset? DeactivateOn { get; set; }

        public virtual ICollection<Product> Products { get; set; } = new HashSet<Product>();

        public void Archive()
        {
            // After this call the set counts as archived only under an expression built strictly
            // later, because Archived uses a greater-than test.
            DeactivateOn = DateTimeProvider.Current.Now;
        }

        /// <summary>
        /// Now is captured once when the expression is built, so the filter compares against that
        /// instant and not the time the query runs. Example: with DeactivateOn at 10:00 and the
        /// expression built at 10:05, the row counts as archived; a null DeactivateOn never does.
        /// </summary>
        public Expression<Func<CustomerProductSet, bool>> Archived()
        {
            var now = DateTimeProvider.Current.Now;
            return o => o.DeactivateOn != null && now > o.DeactivateOn.Value;
        }

        public void Restore()
        {
            DeactivateOn = null;
        }

        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            // When isArchived is true, the query keeps the rows matched by Archived(); otherwise
            // it is filtered with the Not() form of that same expression.
            return isArchived ? query.Where(Archived()) : query.Where(Archived().Not());
        }
    }
}
