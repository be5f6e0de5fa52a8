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
    using Jalnotec.Data.Interfaces;

    /// <summary>
    /// Archiving is expressed through IsActive: an inactive affiliate counts as archived.
    /// </summary>
    [Table("Affiliate")]
    public class Affiliate : EntityBase, IArchivable<Affiliate>
    {
        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Description { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to false, so a new affiliate counts as archived until it is restored.
        /// </summary>
        public virtual bool IsActive { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(512)]
        public virtual string ImagePath { get; set; } = string.Empty;

        /// <summary>
        /// The name alone is the natural key; no Order is given, so the attribute's default is
        /// used.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        [NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;

        public virtual bool ReplaceLogoImage { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Url { get; set; } = string.Empty;

        /// <summary>
        /// Archive the entity, typically this sets the IsActive flag to false.
        /// </summary>
        public void Archive()
        {
            IsActive = false;
        }

        /// <summary>
        /// A LINQ expression indicting whether the entity is archived, typically this checks if the IsActive flag is false.
        /// </summary>
        /// <returns>Where clause for LINQ query.</returns>
        public Expression<Func<Affiliate, bool>> Archived()
        {
            // Must stay translatable to SQL, since it is also applied to database queries.
            return o => !o.IsActive;
        }

        /// <summary>
        /// Restore the entity, typically this sets the IsActive flag to true.
        /// </summary>
        public void Restore()
        {
            IsActive = true;
        }

        /// <summary>
        /// Untyped counterpart of the generic Archived filter, for callers that hold only a
        /// non-generic IQueryable.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            if (!isArchived)
            {
                // Not inverts the expression, so this keeps active affiliates only.
                return query.Where(Archived().Not());
            }

            return query.Where(Archived());
        }
    }
}
