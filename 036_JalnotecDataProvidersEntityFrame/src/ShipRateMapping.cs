/*
 * Maps ShipRate and sets the decimal precision of its order and charge amounts.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ShipRateMapping : EntityBaseTypeConfiguration<ShipRate>
    {
        public override void Configure(EntityTypeBuilder<ShipRate> builder)
        {
            base.Configure(builder);
            
            // Both amounts share precision 18 with scale 5, so they can be compared without any
            // difference in scale.
            builder.Property(e => e.OrderAmount).HasPrecision(18, 5);
            builder.Property(e => e.ChargeAmount).HasPrecision(18, 5);
        }
    }
}
