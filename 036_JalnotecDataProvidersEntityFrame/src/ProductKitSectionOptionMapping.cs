/*
 * Maps ProductKitSectionOption on top of the base configuration. It gives the Quantity and Price
 * decimal columns precision 18 and scale 5.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ProductKitSectionOptionMapping : EntityBaseTypeConfiguration<ProductKitSectionOption>
    {
        public override void Configure(EntityTypeBuilder<ProductKitSectionOption> builder)
        {
            base.Configure(builder);

            // Scale 5 keeps fractional quantities such as 2.5 exact.
            builder.Property(e => e.Quantity).HasPrecision(18, 5);
            builder.Property(e => e.Price).HasPrecision(18, 5);
        }
    }
}
