/*
 * Maps a ProductUnitOfMeasure row that attaches a named unit to one product, along with its
 * description, rounding rule, quantity per base unit and sale multiple.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Jalnotec.Core.Interfaces.Data;

namespace Jalnotec.Data.Entities
{
	[Table("ProductUnitOfMeasure")]
	public class ProductUnitOfMeasure : EntityBase
	{
		[NaturalKeyField(Order = 0)]
		public virtual Guid ProductId { get; set; }

		/// <summary>
		/// Required with AllowEmptyStrings rejects null but accepts an empty string; because the
		/// value defaults to empty, a new instance validates. Length is capped at 50.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		[NaturalKeyField(Order = 1)]
		public virtual string UnitOfMeasure { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(100)]
		public virtual string Description { get; set; } = string.Empty;

		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public virtual string RoundingRule { get; set; } = string.Empty;

		public virtual decimal QtyPerBaseUnitOfMeasure { get; set; }

		public virtual int MultipleSaleQty { get; set; }

		public virtual bool IsDefault { get; set; }

		public virtual Product Product { get; set; }
	}
}
