/*
 * Maps a Promotion with its rule manager, results and websites, and treats archiving as a point in
 * time. Archive stamps DeactivateOn with the provider's current time, and Restore clears it.
 * Archived builds a predicate on DeactivateOn, which ApplyArchived uses to filter a query down to
 * archived or non-archived rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Dynamic.Core;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Data.Interfaces;

namespace Jalnotec.Data.Entities
{
	[Table("Promotion")]
	public class Promotion : EntityBase, IArchivable<Promotion>
	{
		/// <summary>
		/// Defaults to the provider's time when the instance is constructed, not when it is saved.
		/// </summary>
		public virtual DateTimeOffset ActivateOn { get; set; } = DateTimeProvider.Current.Now;
		public virtual ICollection<CustomerOrderPromotion> CustomerOrderPromotions { get; set; } = new HashSet<CustomerOrderPromotion>();

		[Required(AllowEmptyStrings = true)]
		[StringLength(1024)]
		public virtual string Description { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(1024)]
		[AllowTranslation]
		public virtual string DisplayMessage { get; set; } = string.Empty;

		public virtual DateTimeOffset? DeactivateOn { get; set; }

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[NaturalKeyField]
		[AllowTranslation]
		public virtual string Name { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string PromoCode { get; set; } = string.Empty;

		public virtual ICollection<PromotionResult> PromotionResults { get; set; } = new HashSet<PromotionResult>();

		public virtual ICollection<Website> Websites { get; set; } = new HashSet<Website>();

		public virtual bool IsLive { get; set; }

		public virtual decimal Rank { get; set; }

		public virtual RuleManager RuleManager { get; set; }

		public virtual Guid? RuleManagerId { get; set; }

		public void Archive()
		{
			this.DeactivateOn = DateTimeProvider.Current.Now;
		}

		public System.Linq.Expressions.Expression<Func<Promotion, bool>> Archived()
		{
			// now is captured once, when the predicate is built, and compared against each row.
			// With DeactivateOn at 10:00, a predicate built at 10:05 counts the row as archived,
			// while one built at 09:55 does not. A null DeactivateOn is never archived.
			var now = DateTimeProvider.Current.Now;
			return o => o.DeactivateOn != null
				&& now > o.DeactivateOn.Value;
		}

		public void Restore()
		{
			this.DeactivateOn = null;
		}

		/// <summary>
		/// The lambda's parameter is a Promotion, so the untyped query must hold Promotion elements
		/// for the filter to apply.
		/// </summary>
		public IQueryable ApplyArchived(IQueryable query, bool isArchived)
		{
			if (!isArchived)
			{
				return query.Where(this.Archived().Not());
			}

			return query.Where(this.Archived());
		}
	}
}
