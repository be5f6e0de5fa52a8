/*
 * Configures the Entity Framework relationships of WishList: shares, favorites, hides and tags are
 * required children that are deleted with the list, and global customers are linked through a
 * many-to-many join.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class WishListMapping : EntityBaseTypeConfiguration<WishList>
    {
        public WishListMapping()
        {
            // Deleting a list also deletes its shares, because each share requires its list.
            HasMany(o => o.WishListShares)
                .WithRequired(o => o.WishList)
                .WillCascadeOnDelete();

            // Unlike ownership, being the last editor never cascades a delete, and the user
            // profile's WishLists are the lists it owns.
            HasOptional(e => e.ModifiedByUserProfile).WithMany().HasForeignKey(e => e.ModifiedByUserProfileId).WillCascadeOnDelete(false);

            // The join reads WishListCustomerView as its table, with WishListId as the list side
            // and CustomerId as the customer side.
            HasMany(e => e.GlobalCustomers)
                .WithMany(e => e.GlobalWishLists)
                .Map(m =>
                {
                    m.ToTable("WishListCustomerView");
                    m.MapLeftKey("WishListId");
                    m.MapRightKey("CustomerId");
                });

            // Favorites, hides and tags each require a list, so all three are removed together
            // with it.
            HasMany(e => e.UserProfileWishListFavorites)
                .WithRequired(e => e.WishList)
                .WillCascadeOnDelete();

            HasMany(e => e.UserProfileWishListHides)
                .WithRequired(e => e.WishList)
                .WillCascadeOnDelete();

            HasMany(e => e.UserProfileWishListTags)
                .WithRequired(e => e.WishList)
                .WillCascadeOnDelete();
        }
    }
}
