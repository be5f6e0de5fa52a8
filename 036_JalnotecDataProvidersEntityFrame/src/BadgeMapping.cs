/*
 * Maps Badge with the inherited base configuration, then wires its two many-to-many relationships
 * to products and attribute values.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class BadgeMapping : EntityBaseTypeConfiguration<Badge>
    {
        public override void Configure(EntityTypeBuilder<Badge> builder)
        {
            base.Configure(builder);

            // Badge and Product are linked through the BadgeProduct join entity. The first lambda
            // gives it the ProductId key to Product, and the second gives it the BadgeId key to
            // Badge. WithMany() with no argument leaves Product and Badge without a collection of
            // join rows.
            builder.HasMany(e => e.Products).WithMany(e => e.Badges).UsingEntity<BadgeProduct>(right => right.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId), left => left.HasOne(o => o.Badge).WithMany().HasForeignKey(o => o.BadgeId));
            // This wiring mirrors the product link. BadgeAttributeValue rows hold an
            // AttributeValueId key and a BadgeId key.
            builder.HasMany(e => e.AttributeValues).WithMany(e => e.Badges).UsingEntity<BadgeAttributeValue>(right => right.HasOne(o => o.AttributeValue).WithMany().HasForeignKey(o => o.AttributeValueId), left => left.HasOne(o => o.Badge).WithMany().HasForeignKey(o => o.BadgeId));
        }
    }
}
