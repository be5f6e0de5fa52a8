/*
 * Maps SubscriptionProduct and sets the decimal precision of its ordered quantity.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class SubscriptionProductMapping : EntityBaseTypeConfiguration<SubscriptionProduct>
    {
        public override void Configure(EntityTypeBuilder<SubscriptionProduct> builder)
        {
            base.Configure(builder);
            
            // The quantity allows 13 integer digits and 5 fractional digits.
            builder.Property(e => e.QtyOrdered).HasPrecision(18, 5);
        }
    }
}
