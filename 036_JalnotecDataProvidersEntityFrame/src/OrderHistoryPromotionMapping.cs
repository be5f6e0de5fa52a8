/*
 * Configures OrderHistoryPromotion after the base setup, giving its Amount 5 decimal places.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class OrderHistoryPromotionMapping : EntityBaseTypeConfiguration<OrderHistoryPromotion>
    {
        public override void Configure(EntityTypeBuilder<OrderHistoryPromotion> builder)
        {
            base.Configure(builder);

            // With decimal(18,5), an amount of 10.12345 is kept whole, with up to 13 digits before
            // the point.
            builder.Property(e => e.Amount).HasPrecision(18, 5);
        }
    }
}
