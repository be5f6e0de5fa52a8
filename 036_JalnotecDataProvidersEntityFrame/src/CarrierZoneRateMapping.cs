/*
 * Maps CarrierZoneRate with the inherited base configuration and sets an explicit decimal
 * precision on its weight and rate columns.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class CarrierZoneRateMapping : EntityBaseTypeConfiguration<CarrierZoneRate>
    {
        public override void Configure(EntityTypeBuilder<CarrierZoneRate> builder)
        {
            base.Configure(builder);

            // Both columns become decimal(18,5), which allows up to 13 digits before the point and
            // 5 after it.
            builder.Property(e => e.Weight).HasPrecision(18, 5);
            builder.Property(e => e.Rate).HasPrecision(18, 5);
        }
    }
}
