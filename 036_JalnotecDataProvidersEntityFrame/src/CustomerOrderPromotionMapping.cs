/*
 * Maps order promotions with the base setup plus an amount stored with eighteen digits, five of
 * them after the point.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class CustomerOrderPromotionMapping : EntityBaseTypeConfiguration<CustomerOrderPromotion>
    {
        public override void Configure(EntityTypeBuilder<CustomerOrderPromotion> builder)
        {
            base.Configure(builder);
            builder.Property(e => e.Amount).HasPrecision(18, 5);
        }
    }
}
