/*
 * Maps SubscriptionLine and sets the decimal precision of its ordered quantity and price.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class SubscriptionLineMapping : EntityBaseTypeConfiguration<SubscriptionLine>
    {
        public override void Configure(EntityTypeBuilder<SubscriptionLine> builder)
        {
            base.Configure(builder);
            
            // The quantity and the price each allow 5 fractional digits, for example 3.25 units at
            // 19.99900.
            builder.Property(e => e.QtyOrdered).HasPrecision(18, 5);
            builder.Property(e => e.Price).HasPrecision(18, 5);
        }
    }
}
