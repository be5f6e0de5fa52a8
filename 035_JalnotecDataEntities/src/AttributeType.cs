/*
 * Entity for a named kind of product attribute with a display label, flags for comparing,
 * filtering, searching and showing on products, and links to its values and category assignments.
 * Archiving follows IArchivable: IsActive false means archived, Archive and Restore set that flag,
 * and ApplyArchived filters a query by the Archived predicate or its negation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
    [Table("AttributeType")]
    public class AttributeType : EntityBase, IArchivable<AttributeType>
    {
        public void Archive()
        {
            IsActive = false;
        }

        public Expression<Func<AttributeType, bool>> Archived()
        {
            return o => !o.IsActive;
        }

        public void Restore()
        {
            IsActive = true;
        }

        /// <summary>
        /// When isArchived is false, the query keeps active rows by negating Archived with Not.
        /// When it is true, the query keeps inactive ones.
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
        /// Both collections start as empty HashSets, so a new instance never holds null navigation
        /// collections.
        /// </summary>
        public virtual ICollection<AttributeValue> AttributeValues { get; set; } = new HashSet<AttributeValue>();

        public virtual ICollection<CategoryAttributeType> CategoryAttributeTypes { get; set; } = new HashSet<CategoryAttributeType>();
        
        /// <summary>
        /// Unlike Affiliate's IsActive, every flag here starts true, so a new attribute type is
        /// active, comparable, filterable, searchable and shown on products until changed.
        /// </summary>
        public virtual bool IsActive { get; set; } = true;
        
        public virtual bool IsComparable { get; set; } = true;
        
        public virtual bool IsFilter { get; set; } = true;
        
        public virtual bool IsSearchable { get; set; } = true;

        public virtual bool IncludeOnProduct { get; set; } = true;

        [Required(AllowEmptyStrings = true)]
        [StringLength(1024)]
        public virtual string Label { get; set; } = string.Empty;

        /// <summary>
        /// Name alone is the natural key, limited to 255 characters, while Label holds display text
        /// of up to 1024.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;
    }
}
