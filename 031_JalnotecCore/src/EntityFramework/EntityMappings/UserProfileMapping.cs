/*
 * Configures user profile relationships: optional approver, default customer and default warehouse
 * references, collections of payment profiles, wish lists, wish-list products, salespersons and
 * wish-list favorites, hides and tags, and a many-to-many link to websites. Among these
 * collections only wish lists are deleted when a profile is deleted; the others are left in place.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class UserProfileMapping : EntityBaseTypeConfiguration<UserProfile>
	{
		public UserProfileMapping()
		{
			// Payment profiles need an owner yet do not cascade, so they must be removed before
			// their profile.
			HasMany(e => e.UserPaymentProfiles).WithRequired(e => e.UserProfile).WillCascadeOnDelete(false);
			HasOptional(e => e.ApproverUserProfile).WithMany().HasForeignKey(e => e.ApproverUserProfileId);
			HasOptional(e => e.DefaultCustomer).WithMany().HasForeignKey(e => e.DefaultCustomerId);
			HasOptional(e => e.DefaultWarehouse).WithMany().HasForeignKey(e => e.DefaultWarehouseId);
			// Although the link is optional, deleting a profile deletes its wish lists rather than
			// leaving them unowned.
			HasMany(e => e.WishLists).WithOptional(e => e.UserProfile).WillCascadeOnDelete();
			HasMany(e => e.WishListProducts).WithOptional(e => e.CreatedByUserProfile).WillCascadeOnDelete(false);
			HasMany(e => e.Salespersons).WithOptional(e => e.UserProfile).WillCascadeOnDelete(false);
			// Each join row holds UserProfileId for this profile and WebsiteId for the linked
			// website.
			HasMany(e => e.Websites).WithMany(e => e.UserProfiles).Map(m =>
		  {
			  m.ToTable("UserProfileWebsiteView");
			  m.MapLeftKey("UserProfileId");
			  m.MapRightKey("WebsiteId");
		  });
			HasMany(e => e.UserProfileWishListFavorites).WithRequired(e => e.UserProfile).WillCascadeOnDelete(false);
			HasMany(e => e.UserProfileWishListHides).WithRequired(e => e.UserProfile).WillCascadeOnDelete(false);
			HasMany(e => e.UserProfileWishListTags).WithRequired(e => e.UserProfile).WillCascadeOnDelete(false);
		}
	}
}
