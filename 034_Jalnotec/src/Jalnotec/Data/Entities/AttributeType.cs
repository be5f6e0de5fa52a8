namespace Jalnotec.Data.Entities
{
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

    /// <summary>
    /// Archived means inactive, as with affiliates.
    /// </summary>
    [Table("AttributeType")]
    public class AttributeType : EntityBase, IArchivable<AttributeType>
    {
        public virtual ICollection<AttributeValue> AttributeValues { get; set; } = new HashSet<AttributeValue>();

        public virtual ICollection<CategoryAttributeType> CategoryAttributeTypes { get; set; } = new HashSet<CategoryAttributeType>();

        /// <summary>
        /// New attribute types start active and enabled for compare, filter, search and product
        /// display.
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
        /// The name alone is the natural key; no Order is given.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        [NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;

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
        public Expression<Func<AttributeType, bool>> Archived()
        {
            // Must stay translatable to SQL, since it is also used in database queries.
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
        /// Untyped archive filter for non-generic queries; false keeps only active types.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            if (!isArchived)
            {
                // Not inverts the expression, so this keeps active attribute types only.
                return query.Where(Archived().Not());
            }

            return query.Where(Archived());
        }
    }
}
