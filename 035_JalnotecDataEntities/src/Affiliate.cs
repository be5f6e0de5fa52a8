/*
 * Affiliate entity with a name, description, image path and link. Through IArchivable it treats an
 * inactive affiliate as archived: Archive and Restore set IsActive, Archived returns the predicate
 * for inactive rows, and ApplyArchived filters an untyped query with that predicate or its
 * negation. Name is the natural key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
    using System;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Linq.Expressions;
    using Jalnotec.Common.Extensions;

    [Table("Affiliate")]
    public class Affiliate : EntityBase, IArchivable<Affiliate>
    {
        /// <summary>
        /// Has no initializer, so a new Affiliate starts with IsActive false, which Archived counts
        /// as archived.
        /// </summary>
        public virtual bool IsActive { get; set; }
        
        public virtual bool ReplaceLogoImage { get; set; }

        public void Archive()
        {
            this.IsActive = false;
        }

        public Expression<Func<Affiliate, bool>> Archived()
        {
            return o => !o.IsActive;
        }

        public void Restore()
        {
            this.IsActive = true;
        }

        /// <summary>
        /// When isArchived is false, the query keeps active rows by negating the Archived
        /// expression with Not. When it is true, the query keeps the inactive rows.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            if (!isArchived)
            {
                return query.Where(Archived().Not());
            }

            return query.Where(Archived());
        }

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Description { get; set; } = string.Empty;
        
        [Required(AllowEmptyStrings = true)]
        [StringLength(512)]
        public virtual string ImagePath { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(256)]
        [NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Url { get; set; } = string.Empty;
    }
}
