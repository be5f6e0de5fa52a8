/*
 * Maps a category-to-attribute-type link row whose natural key is CategoryId then AttributeTypeId,
 * with a sort order and a detail display sequence. Archiving is a flag on IsActive: Archive and
 * Restore flip it, Archived gives the matching predicate, and ApplyArchived uses that predicate to
 * filter a query.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq.Dynamic.Core;

    [Table("CategoryAttributeType")]
    public class CategoryAttributeType : EntityBase, IArchivable<CategoryAttributeType>
    {
        public virtual AttributeType AttributeType { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid AttributeTypeId { get; set; }

        public virtual Category Category { get; set; }

        [NaturalKeyField(Order = 0)]
        public virtual Guid CategoryId { get; set; }

        public virtual int SortOrder { get; set; }

        /// <summary>
        /// Only changes the in-memory flag, so saving the row is left to the caller.
        /// </summary>
        public void Archive()
        {
            this.IsActive = false;
        }

        public Expression<Func<CategoryAttributeType, bool>> Archived()
        {
            return (o => !o.IsActive);
        }

        public void Restore()
        {
            this.IsActive = true;
        }

        /// <summary>
        /// When isArchived is false, the predicate is negated with Not() and only rows with
        /// IsActive true are kept; when true, only inactive rows are kept.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            if (!isArchived)
            {
                return query.Where(Archived().Not());
            }

            return query.Where(Archived());
        }

        /// <summary>
        /// Nullable, but a new row starts at 0 rather than null.
        /// </summary>
        public virtual int? DetailDisplaySequence { get; set; } = 0;

        public virtual bool IsActive { get; set; } = true;
    }
}
