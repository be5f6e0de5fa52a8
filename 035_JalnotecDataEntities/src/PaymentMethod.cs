using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
    /// <summary>
    /// Archiving is done with dates only: a method counts as archived before its activation or
    /// after its deactivation.
    /// </summary>
    [Table("PaymentMethod")]
    public class PaymentMethod : EntityBase, IArchivable<PaymentMethod>, IArchivable
    {
        /// <summary>
        /// Activation date and time.
        /// </summary>
        public virtual DateTimeOffset ActivateOn { get; set; } = DateTimeProvider.Current.Now;

        /// <summary>
        /// Optional properties containing descriptive code for payment method.
        /// </summary>
        [AllowTranslation, Required(AllowEmptyStrings = true), StringLength(100)]
        public virtual string Description { get; set; } = string.Empty;

        /// <summary>
        /// Deactivation date and time.
        /// </summary>
        public virtual DateTimeOffset? DeactivateOn { get; set; }

        public virtual bool IsCreditCard { get; set; }

        public virtual bool IsECheck { get; set; }

        [NaturalKeyField, Required(AllowEmptyStrings = true), StringLength(50)]
        public virtual string Name { get; set; } = string.Empty;

        /// <summary>
        /// Archives a <see cref="PaymentMethod"/>.
        /// </summary>
        public void Archive()
        {
            // Archive stamps the current time, and Archived uses a strict greater-than, so the row
            // stops counting as active only once the clock moves past that stamp.
            this.DeactivateOn = DateTimeProvider.Current.Now;
        }

        /// <summary>
        /// Determines whether the specified <see cref="PaymentMethod"/> is archived.
        /// </summary>
        public Expression<Func<PaymentMethod, bool>> Archived()
        {
            // The clock is read once, when the expression is built, so a query reuses that instant
            // rather than the database time.
            var now = DateTimeProvider.Current.Now;
            // A method activating in the future counts as archived. With ActivateOn at noon
            // tomorrow and no DeactivateOn, it is archived now.
            return x => x.ActivateOn > now || (x.DeactivateOn != null && now > x.DeactivateOn.Value);
        }

        /// <summary>
        /// Restores an archived <see cref="PaymentMethod"/>.
        /// </summary>
        public void Restore()
        {
            // Restore clears only DeactivateOn, so a method with a future ActivateOn still reads
            // as archived after restoring.
            this.DeactivateOn = null;
        }

        /// <inheritdoc />
        public IQueryable ApplyArchived(IQueryable query, bool isArchived) =>
            !isArchived ? query.Where(Archived().Not()) : query.Where(Archived());
    }
}
