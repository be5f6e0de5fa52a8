using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
    /// <summary>
    /// Unlike payment methods, a persona counts as archived only by its deactivation date; a future
    /// ActivateOn does not archive it.
    /// </summary>
    [Table("Persona")]
    public class Persona : EntityBase, IArchivable<Persona>, IArchivable, IPersona, IEntityDto
    {
        /// <summary>
        /// Activation date and time.
        /// </summary>
        public virtual DateTimeOffset ActivateOn { get; set; } = DateTimeProvider.Current.Now;

        public virtual ICollection<Category> Categories { get; set; } = new HashSet<Category>();

        [Required(AllowEmptyStrings = true), StringLength(1024)]
        public virtual string Description { get; set; } = string.Empty;

        /// <summary>
        /// Deactivation date and time.
        /// </summary>
        public virtual DateTimeOffset? DeactivateOn { get; set; }

        public virtual bool IsDefault { get; set; }

        /// <summary>
        /// Used to link a <see cref="Persona"/> with a <see cref="RuleManager"/>.
        /// </summary>
        public virtual RuleManager RuleManager { get; set; }

        public virtual Guid? RuleManagerId { get; set; }

        [Required(AllowEmptyStrings = true), StringLength(100), NaturalKeyField]
        public virtual string Name { get; set; } = string.Empty;

        public virtual int Sequence { get; set; }

        public virtual bool FavorProducts { get; set; }

        /// <summary>
        /// Determines if search results for this persona should be boosted by <see cref="BoostValue"/>.
        /// </summary>
        public virtual bool EnableSearchBoost { get; set; }

        /// <summary>
        /// With a boost value of 1, search results keep their weight even when EnableSearchBoost is
        /// on.
        /// </summary>
        public virtual decimal BoostValue { get; set; } = 1;

        /// <summary>
        /// New personas default to five for AutoAssignMinimumActions.
        /// </summary>
        public virtual int AutoAssignMinimumActions { get; set; } = 5;

        public virtual bool AutoAssignGuestUser { get; set; }

        /// <summary>
        /// Archives a <see cref="Persona"/>.
        /// </summary>
        public void Archive()
        {
            this.DeactivateOn = DateTimeProvider.Current.Now;
        }

        public Expression<Func<Persona, bool>> Archived()
        {
            var now = DateTimeProvider.Current.Now;
            // The clock is read once, when the expression is built. A null DeactivateOn means
            // never archived, and the comparison is strict, so the deactivation instant itself
            // still counts as active.
            return x => x.DeactivateOn != null && now > x.DeactivateOn.Value;
        }

        /// <summary>
        /// Restores an archived <see cref="Persona"/>.
        /// </summary>
        public void Restore()
        {
            // Restore clears the deactivation date, so the persona is active again at once.
            this.DeactivateOn = null;
        }

        /// <inheritdoc />
        public IQueryable ApplyArchived(IQueryable query, bool isArchived) =>
            !isArchived ? query.Where(Archived().Not()) : query.Where(Archived());
    }
}
