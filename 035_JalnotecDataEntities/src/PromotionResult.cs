/*
 * Maps one result of a promotion: a type string plus an optional amount, percent flag and cap. It
 * can also link to a product, category, ship via, vendor, brand or product line, and any of these
 * may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
	[Table("PromotionResult")]
	public class PromotionResult : EntityBase
	{
		public virtual Guid PromotionId { get; set; }
		public virtual Guid? ProductId { get; set; }
		public virtual decimal? Amount { get; set; }
		public virtual Guid? ShipViaId { get; set; }
		public virtual Guid? CategoryId { get; set; }
		public virtual decimal? MaxValue { get; set; }
		public virtual bool? IsPercent { get; set; }
		public virtual Guid? VendorId { get; set; }
		public virtual Guid? BrandId { get; set; }
		public virtual Guid? ProductLineId { get; set; }
		public virtual Category Category { get; set; }

		[Required(AllowEmptyStrings = true)]
		[StringLength(100)]
		public virtual string PromotionResultType { get; set; } = string.Empty;

		public virtual Product Product { get; set; }
		public virtual Promotion Promotion { get; set; }
		public virtual ShipVia ShipVia { get; set; }
		public virtual Vendor Vendor { get; set; }
		public virtual Brand Brand { get; set; }
		public virtual ProductLine ProductLine { get; set; }

		/// <summary>
		/// New instances start visible.
		/// </summary>
		public virtual bool Visible { get; set; } = true;
		/// <summary>
		/// Unlike PromotionResultType, CustomResultName and Code lack Required, so a null value
		/// passes validation even though both start empty.
		/// </summary>
		[StringLength(255)]
		public virtual string CustomResultName { get; set; } = string.Empty;

		[StringLength(255)]
		public virtual string Code { get; set; } = string.Empty;
	}
}
