/*
 * Maps one row of the ProductTopSeller table, linking a product to a category with per-product
 * counts and float scores. No logic runs here, so every value is exactly what the code that fills
 * it puts in.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Jalnotec.Data.Entities
{
	[Table("ProductTopSeller")]
	public class ProductTopSeller: EntityBase
	{
		public virtual Guid CategoryId { get; set; }
		public virtual Category Category { get; set; }
		public virtual int CustomerCount { get; set; }
		public virtual bool IsSeasonal { get; set; }
		public virtual int OrderCount { get; set; }
		public virtual Guid ProductId { get; set; }
		public virtual Product Product { get; set; }
		public virtual float PurchaseFrequency { get; set; }
		public virtual float RepeatPurchaseRate { get; set; }
		public virtual float TimeBetweenPurchases { get; set; }
		public virtual Guid WebsiteId { get; set; }
		public virtual float WeightedScore { get; set; }
	}
}
