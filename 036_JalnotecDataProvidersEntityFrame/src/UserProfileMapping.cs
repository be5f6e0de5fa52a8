/*
 * Maps UserProfile: declares a table trigger, adds a default customer reference, and links the
 * profile one-to-many to wish lists and to their favorite, hide and tag records.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class UserProfileMapping : EntityBaseTypeConfiguration<UserProfile>
    {
        public override void Configure(EntityTypeBuilder<UserProfile> builder)
        {
            base.Configure(builder);
            
            // Declaring the trigger stops EF Core from saving with an OUTPUT clause, which SQL
            // Server rejects on triggered tables.
            builder.ToTable(tb => tb.HasTrigger("UserProfile_Trigger"));

            // No foreign key is named here, so EF Core chooses one by convention, and customers
            // get no collection of profiles.
            builder.HasOne(o => o.DefaultCustomer).WithMany();

            // This and the three relationships below all use UserProfileId as the foreign key on
            // the dependent rows.
            builder.HasMany(o => o.WishLists).WithOne(o => o.UserProfile).HasForeignKey(o => o.UserProfileId);

            builder.HasMany(o => o.UserProfileWishListFavorites).WithOne(o => o.UserProfile)
                .HasForeignKey(o => o.UserProfileId);

            builder.HasMany(o => o.UserProfileWishListHides).WithOne(o => o.UserProfile)
                .HasForeignKey(o => o.UserProfileId);

            builder.HasMany(o => o.UserProfileWishListTags).WithOne(o => o.UserProfile)
                .HasForeignKey(o => o.UserProfileId);
        }
    }
}
