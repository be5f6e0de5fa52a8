/*
 * Configures WishList after the inherited setup: a link to the user profile that last changed it,
 * and three child collections keyed by WishListId.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class WishListMapping : EntityBaseTypeConfiguration<WishList>
    {
        public override void Configure(EntityTypeBuilder<WishList> builder)
        {
            base.Configure(builder);

            // UserProfile gets no collection of the wish lists it modified.
            builder.HasOne(o => o.ModifiedByUserProfile).WithMany().HasForeignKey(o => o.ModifiedByUserProfileId);

            // Each child row carries WishListId and navigates back through its WishList property.
            builder.HasMany(o => o.UserProfileWishListFavorites)
                .WithOne(o => o.WishList)
                .HasForeignKey(o => o.WishListId);

            builder.HasMany(o => o.UserProfileWishListHides).WithOne(o => o.WishList).HasForeignKey(o => o.WishListId);

            builder.HasMany(o => o.UserProfileWishListTags).WithOne(o => o.WishList).HasForeignKey(o => o.WishListId);
        }
    }
}
