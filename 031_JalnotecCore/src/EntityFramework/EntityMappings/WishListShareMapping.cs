/*
 * Maps each share to its required wish list through WishListId and to an optional user profile
 * through UserProfileId.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class WishListShareMapping : EntityBaseTypeConfiguration<WishListShare>
    {
        public WishListShareMapping()
        {
            // WishListMapping configures this same link from the list side, with cascade delete.
            HasRequired(o => o.WishList)
                .WithMany()
                .HasForeignKey(o => o.WishListId);
            HasOptional(o => o.UserProfile)
                .WithMany()
                .HasForeignKey(o => o.UserProfileId);
        }
    }
}
