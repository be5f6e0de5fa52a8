/*
 * Maps ShipCharge and sets the decimal precision of its charge column.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ShipChargeMapping : EntityBaseTypeConfiguration<ShipCharge>
    {
        public override void Configure(EntityTypeBuilder<ShipCharge> builder)
        {
            base.Configure(builder);
            
            // Allows 13 integer digits and 5 fractional digits, for example 25.12345.
            builder.Property(e => e.Charge).HasPrecision(18, 5);
        }
    }
}
