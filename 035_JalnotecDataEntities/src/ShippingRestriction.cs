/*
 * Describes a shipping restriction keyed by optional state, category and product IDs, with
 * IsActive serving as the archive flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
    [Table("ShippingRestriction")]
    public class ShippingRestriction : EntityBase, IArchivable<ShippingRestriction>
    {
        public virtual Category Category { get; set; }

        [NaturalKeyField(Order = 1)]
        public virtual Guid? CategoryId { get; set; }

        public virtual bool IsActive { get; set; }

        /// <summary>
        /// Empty names pass validation, and the default keeps Name from being null; the length is
        /// capped at 100.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string Name { get; set; } = string.Empty;

        public virtual Product Product { get; set; }

        [NaturalKeyField(Order = 2)]
        public virtual Guid? ProductId { get; set; }
        
        public virtual State State { get; set; } 

        [NaturalKeyField(Order = 0)]
        public virtual Guid? StateId { get; set; }

        public void Archive()
        {
            IsActive = false;
        }

        /// <summary>
        /// The expression form lets a query provider translate it; it selects rows where IsActive
        /// is false, the state Archive leaves.
        /// </summary>
        public Expression<Func<ShippingRestriction, bool>> Archived()
        {
            return o => !o.IsActive;
        }

        public void Restore()
        {
            IsActive = true;
        }
    }
}
