/*
 * Maps ProductWarehouse with the base configuration, then sets four decimal columns for
 * quantities, safety stock and unit cost.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
	using Microsoft.EntityFrameworkCore.Metadata.Builders;

	public sealed class ProductWarehouseMapping : EntityBaseTypeConfiguration<ProductWarehouse>
	{
		public override void Configure(EntityTypeBuilder<ProductWarehouse> builder)
		{
			base.Configure(builder);

			// Each keeps 5 decimals, so at most 13 digits before the point.
			builder.Property(e => e.ErpQtyAvailable)
				.HasPrecision(18, 5);
			builder.Property(e => e.QtyOnOrder)
				.HasPrecision(18, 5);
			builder.Property(e => e.SafetyStock)
				.HasPrecision(18, 5);
			builder.Property(e => e.UnitCost)
				.HasPrecision(18, 5);
		}
	}
}
