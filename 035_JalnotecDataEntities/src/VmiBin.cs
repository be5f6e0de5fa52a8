/*
 * Describes one product bin within a VmiLocation, keyed by VmiLocationId, BinNumber and ProductId.
 * It stores minimum and maximum quantities, two count snapshots, and its VmiCounts and VmiNotes.
 * IArchivable is met by a soft flag: Archive and Restore only flip IsActive, and ApplyArchived
 * filters a query on that same flag.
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
    [Table("VmiBin")]
    public class VmiBin : EntityBase, IArchivable<VmiBin>
    {
        [NaturalKeyField(Order = 1)]
        public virtual Guid VmiLocationId { get; set; }

        [NaturalKeyField(Order = 2)]
        [StringLength(25)]
        [Required(AllowEmptyStrings = true)]
        public virtual string BinNumber { get; set; } = string.Empty;

        [NaturalKeyField(Order = 3)]
        public virtual Guid ProductId { get; set; }

        /// <summary>
        /// New bins start active. This flag is the entire archive state: Archived() reads it, and
        /// Archive and Restore write it.
        /// </summary>
        public virtual bool IsActive { get; set; } = true;

        public virtual decimal MinimumQty { get; set; }

        public virtual decimal MaximumQty { get; set; }

        [StringLength(50)]
        [Required(AllowEmptyStrings = true)]
        public virtual string UnitOfMeasure { get; set; } = string.Empty;

        /// <summary>
        /// The LastCount and PreviousCount fields form two separate sets of date, quantity and user
        /// name; nothing in this class moves values from one set to the other.
        /// </summary>
        public virtual DateTimeOffset? LastCountDate { get; set; }

        public virtual decimal LastCountQty { get; set; }

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string LastCountUserName { get; set; } = string.Empty;

        public virtual DateTimeOffset? PreviousCountDate { get; set; }

        public virtual decimal PreviousCountQty { get; set; }

        [StringLength(100)]
        [Required(AllowEmptyStrings = true)]
        public virtual string PreviousCountUserName { get; set; } = string.Empty;

        public virtual DateTimeOffset? LastOrderDate { get; set; }

        public virtual Guid? LastOrderLineId { get; set; }

        public virtual VmiLocation VmiLocation { get; set; }

        public virtual Product Product { get; set; }

        public virtual ICollection<VmiCount> VmiCounts { get; set; } = new HashSet<VmiCount>();

        public virtual ICollection<VmiNote> VmiNotes { get; set; } = new HashSet<VmiNote>();

        public void Archive()
        {
            IsActive = false;
        }

        /// <summary>
        /// The predicate reads only the row it is applied to, not this instance, so any VmiBin can
        /// supply it.
        /// </summary>
        public Expression<Func<VmiBin, bool>> Archived()
        {
            return o => !o.IsActive;
        }

        public void Restore()
        {
            IsActive = true;
        }

        /// <summary>
        /// With isArchived true, the query keeps rows whose IsActive is false. With false, it
        /// filters by Archived() passed through the Not() extension. The dynamic Where runs on a
        /// non-generic IQueryable, so the query has to hold VmiBin rows.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            if (!isArchived)
            {
                return query.Where(Archived().Not());
            }

            return query.Where(Archived());
        }
    }
}
