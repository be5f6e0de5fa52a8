/*
 * Maps the CustomerCostCode table: a cost code and a translatable description for a customer,
 * keyed by customer and then code. Rows are archived by clearing IsActive. Archived builds the
 * predicate for inactive rows, and ApplyArchived uses it to filter a query.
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
    using Jalnotec.Data.Entities.Internal;
    using Jalnotec.Data.Interfaces;

    [Table("CustomerCostCode")]
    public class CustomerCostCode : EntityBase, IArchivable<CustomerCostCode>
    {
        [NaturalKeyField(Order = 0)]
        public virtual Guid CustomerId { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual bool IsActive { get; set; }

        public void Archive()
        {
            this.IsActive = false;
        }

        public Expression<Func<CustomerCostCode, bool>> Archived()
        {
            return o => !o.IsActive;
        }

        public void Restore()
        {
            this.IsActive = true;
        }

        /// <summary>
        /// With isArchived true, this keeps rows whose IsActive is false. With false, it negates
        /// the predicate through Not, so only active rows remain. Only the expression is used, not
        /// this instance's own state.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            return !isArchived
                       ? query.Where(this.Archived().Not())
                       : query.Where(this.Archived());
        }

        /// <summary>
        /// The code defaults to an empty string, and Required allows empty, so an empty code passes
        /// while null does not; the length limit is 100.
        /// </summary>
        [NaturalKeyField(Order = 1)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string CostCode { get; set; } = string.Empty;

        /// <summary>
        /// Also defaults to empty, with a limit of 255 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [AllowTranslation]
        public virtual string Description { get; set; } = string.Empty;
    }
}
