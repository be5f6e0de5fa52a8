/*
 * Maps CarrierPackage with the inherited base configuration and gives its four size and weight
 * columns an explicit decimal precision.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class CarrierPackageMapping : EntityBaseTypeConfiguration<CarrierPackage>
    {
        public override void Configure(EntityTypeBuilder<CarrierPackage> builder)
        {
            base.Configure(builder);

            // Each dimension becomes decimal(18,5): at most 13 integer digits and 5 decimals, so
            // 12.3456789 is stored with five decimal places.
            builder.Property(e => e.Length).HasPrecision(18, 5);
            builder.Property(e => e.Width).HasPrecision(18, 5);
            builder.Property(e => e.Height).HasPrecision(18, 5);
            builder.Property(e => e.Weight).HasPrecision(18, 5);
        }
    }
}
