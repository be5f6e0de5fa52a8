/*
 * Configures Website after the inherited setup: one many-to-one link to Country and five
 * many-to-many links, each routed through an explicit join entity whose two foreign keys are named
 * here.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class WebsiteMapping : EntityBaseTypeConfiguration<Website>
    {
        public override void Configure(EntityTypeBuilder<Website> builder)
        {
            base.Configure(builder);

            // Many-to-one with no navigation back from Country; the foreign key lives on Website.
            builder.HasOne(o => o.Country).WithMany().HasForeignKey(o => o.CountryId);

            // Each block below has the same shape: the first lambda ties the join row to the other
            // entity, the second ties it to Website, and the empty WithMany() leaves the join
            // entity with no back collection.
            builder.HasMany(e => e.Carriers)
                .WithMany(e => e.Websites)
                .UsingEntity<WebsiteCarrier>(
                    right => right.HasOne(o => o.Carrier).WithMany().HasForeignKey(o => o.CarrierId),
                    left => left.HasOne(o => o.Website).WithMany().HasForeignKey(o => o.WebsiteId));

            // CrossSells holds Product entities, so the join row's other key is ProductId, and
            // Product's Websites collection is the inverse side.
            builder.HasMany(e => e.CrossSells)
                .WithMany(e => e.Websites)
                .UsingEntity<WebsiteProductCrossSell>(
                    right => right.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId),
                    left => left.HasOne(o => o.Website).WithMany().HasForeignKey(o => o.WebsiteId));

            builder.HasMany(e => e.Dealers)
                .WithMany(e => e.Websites)
                .UsingEntity<WebsiteDealer>(
                    right => right.HasOne(o => o.Dealer).WithMany().HasForeignKey(o => o.DealerId),
                    left => left.HasOne(o => o.Website).WithMany().HasForeignKey(o => o.WebsiteId));

            builder.HasMany(e => e.Promotions)
                .WithMany(e => e.Websites)
                .UsingEntity<WebsitePromotion>(
                    right => right.HasOne(o => o.Promotion).WithMany().HasForeignKey(o => o.PromotionId),
                    left => left.HasOne(o => o.Website).WithMany().HasForeignKey(o => o.WebsiteId));

            // The same UserProfileWebsite rows back this collection and UserProfile.Websites, so
            // adding a profile here saves one row with both keys.
            builder.HasMany(e => e.UserProfiles)
                .WithMany(e => e.Websites)
                .UsingEntity<UserProfileWebsite>(
                    right => right.HasOne(o => o.UserProfile).WithMany().HasForeignKey(o => o.UserProfileId),
                    left => left.HasOne(o => o.Website).WithMany().HasForeignKey(o => o.WebsiteId));
        }
    }
}
