/*
 * Groups VmiBin rows under a customer in the VmiLocation table, with CustomerId and Name as the
 * natural key. Archiving is a soft flag: Archive and Restore flip IsActive, and Archived() tests
 * it. ApplyArchived keeps rows with IsActive false when isArchived is true; otherwise it filters
 * through Archived().Not().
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
    [Table("VmiLocation")]
    public class VmiLocation : EntityBase, IArchivable<VmiLocation>
    {
        [NaturalKeyField(Order = 1)]
        public virtual Guid CustomerId { get; set; }

        /// <summary>
        /// Name has a length cap but no Required attribute and no default. A new instance therefore
        /// has a null Name, which validation accepts even though Name is part of the natural key.
        /// </summary>
        [NaturalKeyField(Order = 2)]
        [StringLength(255)]
        public virtual string Name { get; set; }

        public virtual bool IsActive { get; set; } = true;

        public virtual bool UseBins { get; set; }

        [Required(AllowEmptyStrings = true)]
        public virtual string Note { get; set; } = string.Empty;

        public virtual bool IsPrimaryLocation { get; set; }

        public virtual Customer Customer { get; set; }

        public virtual ICollection<VmiBin> VmiBins { get; set; } = new HashSet<VmiBin>();

        public void Archive()
        {
            IsActive = false;
        }

        public Expression<Func<VmiLocation, bool>> Archived()
        {
            return o => !o.IsActive;
        }

        public void Restore()
        {
            IsActive = true;
        }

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
