/*
 * Maps ProductLine over the base configuration. It declares a table trigger, sets SearchBoost
 * precision and defines two product relationships.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ProductLineMapping : EntityBaseTypeConfiguration<ProductLine>
    {
        public override void Configure(EntityTypeBuilder<ProductLine> builder)
        {
            base.Configure(builder);

            builder.ToTable(tb => tb.HasTrigger("ProductLine_Trigger"));

            builder.Property(e => e.SearchBoost).HasPrecision(18, 5);
            // One-to-one with no inverse navigation, so EF Core makes ManualImageProductId unique.
            builder.HasOne(o => o.ManualImageProduct).WithOne().HasForeignKey<ProductLine>(o => o.ManualImageProductId);
            // One-to-many, with each product pointing back through ProductLineId.
            builder.HasMany(o => o.Products).WithOne(o => o.ProductLine).HasForeignKey(o => o.ProductLineId);
        }
    }
}
