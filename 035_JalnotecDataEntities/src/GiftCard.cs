/*
 * Maps a gift card with its amount, optional currency conversion, holder name and email, number,
 * pin and expiry, plus its transactions and orders. Archiving works through IsActive alone:
 * Archive clears it, Restore sets it, and Archived and ApplyArchived turn that flag into query
 * filters.
 */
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
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Interfaces;

    [Table("GiftCard")]
    public class GiftCard : EntityBase, IArchivable<GiftCard>
    {
        public virtual ICollection<CustomerOrder> CustomerOrders { get; set; } = new HashSet<CustomerOrder>();

        public virtual decimal Amount { get; set; }

        public virtual decimal? ConversionRate { get; set; }

        public virtual Currency Currency { get; set; }

        public virtual decimal? CurrencyAmount { get; set; }

        public virtual Guid? CurrencyId { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(255)]
        public virtual string Email { get; set; } = string.Empty;

        public virtual DateTimeOffset? ExpiresOn { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string FirstName { get; set; } = string.Empty;

        /// <summary>
        /// GiftCardNumber is the only natural key field, at up to 50 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [NaturalKeyField]
        public virtual string GiftCardNumber { get; set; } = string.Empty;

        public virtual ICollection<GiftCardTransaction> GiftCardTransactions { get; set; } = new HashSet<GiftCardTransaction>();

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string GiftCardType { get; set; } = string.Empty;

        /// <summary>
        /// New cards start active, so they fall outside the Archived filter until Archive is
        /// called.
        /// </summary>
        public virtual bool IsActive { get; set; } = true;

        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public virtual string LastName { get; set; } = string.Empty;

        public virtual OrderLine OrderLine { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public virtual string Pin { get; set; } = string.Empty;

        /// <summary>
        /// Filled from DateTimeProvider.Current.Now when the object is built; set it explicitly to
        /// record a different purchase time.
        /// </summary>
        public virtual DateTimeOffset PurchasedOn { get; set; } = DateTimeProvider.Current.Now;

        public virtual Guid? OrderLineId { get; set; }

        public void Archive()
        {
            this.IsActive = false;
        }

        /// <summary>
        /// Uses only its parameter and not this instance, so any GiftCard object can supply the
        /// expression for a query.
        /// </summary>
        public Expression<Func<GiftCard, bool>> Archived()
        {
            return o => !o.IsActive;
        }

        public void Restore()
        {
            this.IsActive = true;
        }
        
        /// <summary>
        /// When isArchived is true, this keeps rows where IsActive is false; when it is false, this
        /// applies Archived().Not() to the query instead. The filter is built from expressions, so
        /// the query provider runs it rather than this object.
        /// </summary>
        public IQueryable ApplyArchived(IQueryable query, bool isArchived)
        {
            return !isArchived ? query.Where(this.Archived().Not()) : query.Where(this.Archived());
        }
    }
}
