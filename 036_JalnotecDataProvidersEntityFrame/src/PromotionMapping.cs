/*
 * Maps Promotion with the base configuration and a fixed precision for its rank.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
	using Jalnotec.Data.Entities;

	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Metadata.Builders;

	public sealed class PromotionMapping : EntityBaseTypeConfiguration<Promotion>
	{
		public override void Configure(EntityTypeBuilder<Promotion> builder)
		{
			base.Configure(builder);

			// 18 digits, 5 after the point, so fractional ranks like 2.5 are kept.
			builder.Property(e => e.Rank)
				.HasPrecision(18, 5);
		}
	}
}
