/*
 * Maps Vendor and sets the decimal precision of its regular and sale markup columns.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class VendorMapping : EntityBaseTypeConfiguration<Vendor>
    {
        public override void Configure(EntityTypeBuilder<Vendor> builder)
        {
            base.Configure(builder);
            
            // Each markup allows five fractional digits, so 1.23456 is stored without loss.
            builder.Property(e => e.RegularMarkup).HasPrecision(18, 5);
            builder.Property(e => e.SaleMarkup).HasPrecision(18, 5);
        }
    }
}
