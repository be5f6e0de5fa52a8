/*
 * Maps ShipmentPackageLine and sets the decimal precision of its ordered and shipped quantities
 * and its price.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ShipmentPackageLineMapping : EntityBaseTypeConfiguration<ShipmentPackageLine>
    {
        public override void Configure(EntityTypeBuilder<ShipmentPackageLine> builder)
        {
            base.Configure(builder);
            
            // Quantities also keep five decimal places, so fractional amounts such as 2.5 are
            // stored exactly.
            builder.Property(e => e.QtyOrdered).HasPrecision(18, 5);
            builder.Property(e => e.QtyShipped).HasPrecision(18, 5);
            builder.Property(e => e.Price).HasPrecision(18, 5);
        }
    }
}
