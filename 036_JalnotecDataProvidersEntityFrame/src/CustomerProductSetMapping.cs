/*
 * Runs the shared base setup, then makes CustomerProductSet.Products and
 * Product.CustomerProductSets one many-to-many relationship stored through the
 * CustomerProductSetProduct join entity.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class CustomerProductSetMapping : EntityBaseTypeConfiguration<CustomerProductSet>
    {
        public override void Configure(EntityTypeBuilder<CustomerProductSet> builder)
        {
            base.Configure(builder);
            
            // The first lambda maps the join row's product side through ProductId and the second
            // its set side through CustomerProductSetId, and the bare WithMany() calls leave no
            // navigation to the join rows.
            builder.HasMany(e => e.Products)
                .WithMany(e => e.CustomerProductSets)
                .UsingEntity<CustomerProductSetProduct>(
                    right => right.HasOne(o => o.Product)
                        .WithMany()
                        .HasForeignKey(o => o.ProductId),
                    left => left.HasOne(o => o.CustomerProductSet)
                        .WithMany()
                        .HasForeignKey(o => o.CustomerProductSetId));
        }
    }
}
