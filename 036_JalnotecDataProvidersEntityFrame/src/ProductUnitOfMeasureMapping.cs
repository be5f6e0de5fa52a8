/*
 * Maps ProductUnitOfMeasure with the base configuration plus one precision setting.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class ProductUnitOfMeasureMapping : EntityBaseTypeConfiguration<ProductUnitOfMeasure>
    {
        public override void Configure(EntityTypeBuilder<ProductUnitOfMeasure> builder)
        {
            base.Configure(builder);

            // 9 decimals in 18 digits, so a ratio like 0.083333333 (one of twelve) is stored to
            // nine places.
            builder.Property(e => e.QtyPerBaseUnitOfMeasure)
                .HasPrecision(18, 9);
        }
    }
}
