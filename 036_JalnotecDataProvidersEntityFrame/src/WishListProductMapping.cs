/*
 * Maps WishListProduct with inherited settings and stores QtyOrdered as decimal(18,5), which keeps
 * five fractional digits, as in 0.12345.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class WishListProductMapping : EntityBaseTypeConfiguration<WishListProduct>
    {
        public override void Configure(EntityTypeBuilder<WishListProduct> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.QtyOrdered).HasPrecision(18, 5);
        }
    }
}
