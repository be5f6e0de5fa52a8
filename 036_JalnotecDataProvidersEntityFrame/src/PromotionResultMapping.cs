/*
 * Maps PromotionResult with the base configuration, then fixes precision on the result's amount
 * and its maximum value.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
	using Jalnotec.Data.Entities;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Metadata.Builders;

	public sealed class PromotionResultMapping : EntityBaseTypeConfiguration<PromotionResult>
	{
		public override void Configure(EntityTypeBuilder<PromotionResult> builder)
		{
			base.Configure(builder);

			// Both keep 5 decimals within 18 digits.
			builder.Property(e => e.Amount)
				.HasPrecision(18, 5);
			builder.Property(e => e.MaxValue)
				.HasPrecision(18, 5);
		}
	}
}
