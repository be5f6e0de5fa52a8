/*
 * Maps ShipmentPackage and sets the decimal precision of its freight column.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ShipmentPackageMapping : EntityBaseTypeConfiguration<ShipmentPackage>
    {
        public override void Configure(EntityTypeBuilder<ShipmentPackage> builder)
        {
            base.Configure(builder);
            
            // Freight allows 13 digits before the point and 5 after.
            builder.Property(e => e.Freight).HasPrecision(18, 5);
        }
    }
}
