/*
 * Maps a customer's cost code to the CustomerCostCode table and records its archived state in
 * IsActive. Archive and Restore flip that flag on one instance, and Archived builds the matching
 * filter expression. ApplyArchived uses that expression to narrow a query to either archived or
 * active rows.
 */
namespace Jalnotec.Data.Entities
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Linq.Expressions;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Data.Interfaces;

    [Table("CustomerCostCode")]
    public class CustomerCostCode : EntityBase, IArchivable<CustomerCostCode>
    {
        public virtual Customer Customer { get; set; }

        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerId { get; set; }

        public virtual bool IsActive { get; set; }

        public void Archive()
        {
            this.IsActive = false;
        }

        public Expression<Func<CustomerCostCode, bool>> Archived()
        {
            return (Expression<Func<CustomerCostCode, bool>>)(o => !o.IsActive);
        }

        public void Restore()
        {
            this.IsActive = true;
        }
        /// <summary>
        /// With isArchived false, it keeps rows where IsActive is true by negating the Archived
        /// predicate; with true, it keeps rows where IsActive is false. The instance is used only
        /// to obtain the expression.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            if (!isArchived)
            {
                return query.Where(this.Archived().Not<CustomerCostCode>());
            }
            return query.Where(this.Archived());
        }

        /// <summary>
        /// Required with AllowEmptyStrings lets validation accept an empty code but not null, which
        /// matches the string.Empty default.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        [NaturalKeyField(Order = 1)]
        public virtual string CostCode { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [AllowTranslation]
        public virtual string Description { get; set; } = string.Empty;
    }
}
