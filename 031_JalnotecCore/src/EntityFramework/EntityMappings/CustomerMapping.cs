/*
 * Maps Customer by fixing the decimal precision of three amounts and wiring orders, wish lists and
 * product sets with explicit delete rules. It also adds optional lookups, a parent customer and
 * four named many-to-many link tables.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CustomerMapping : EntityBaseTypeConfiguration<Customer>
    {
        public CustomerMapping()
        {
            // Each of these three columns holds up to 13 whole digits and five decimal places.
            this.Property(e => e.CreditLimit).HasPrecision(18, 5);
            this.Property(e => e.Distance).HasPrecision(18, 5);
            this.Property(e => e.DiscountPercent).HasPrecision(18, 5);

            // Every order requires a customer, and cascade is turned off, so the database never
            // deletes a customer's orders along with it. A customer that orders still reference
            // cannot be removed.
            this.HasMany(e => e.CustomerOrders)
                .WithRequired(e => e.Customer)
                .HasForeignKey(e => e.CustomerId)
                .WillCascadeOnDelete(false);

            this.HasOptional(e => e.PricingCustomer)
                .WithMany()
                .HasForeignKey(e => e.PricingCustomerId);

            // This self-reference has no child collection, and a customer with a null ParentId has
            // no parent.
            this.HasOptional(e => e.Parent)
                .WithMany()
                .HasForeignKey(e => e.ParentId);

            this.HasOptional(e => e.DefaultWarehouse)
                .WithMany()
                .HasForeignKey(e => e.DefaultWarehouseId);

            this.HasOptional(e => e.Country)
                .WithMany()
                .HasForeignKey(e => e.CountryId);

            this.HasOptional(e => e.State)
                .WithMany()
                .HasForeignKey(e => e.StateId);

            // A wish list may exist without a customer, yet deleting a customer also deletes its
            // wish lists.
            this.HasMany(e => e.WishLists)
                .WithOptional(e => e.Customer)
                .WillCascadeOnDelete();

            // Every product set requires a customer and is deleted along with it.
            this.HasMany(e => e.CustomerProductSets)
                .WithRequired(e => e.Customer)
                .HasForeignKey(e => e.CustomerId)
                .WillCascadeOnDelete();

            // In each link table below, the left column holds the customer key and the right
            // column holds the other side's key.
            this.HasMany(e => e.Websites)
                .WithMany(e => e.Customers)
                .Map(m => m.ToTable("WebSiteAllowedCustomersView").MapLeftKey("CustomerId").MapRightKey("WebSiteId"));

            this.HasMany(e => e.UserProfiles)
                .WithMany(e => e.Customers)
                .Map(m => m.ToTable("CustomerUserProfileView").MapLeftKey("CustomerId").MapRightKey("UserProfileId"));

            // Exceptions and additions use separate link tables, so one customer can appear in
            // both for the same restriction group.
            this.HasMany(e => e.RestrictionGroupExceptions)
                .WithMany(e => e.CustomerExceptions)
                .Map(m => m.ToTable("RestrictionGroupCustomerExceptionView").MapLeftKey("CustomerId").MapRightKey("RestrictionGroupId"));

            this.HasMany(e => e.RestrictionGroupAdditions)
                .WithMany(e => e.CustomerAdditions)
                .Map(m => m.ToTable("RestrictionGroupCustomerAdditionView").MapLeftKey("CustomerId").MapRightKey("RestrictionGroupId"));

        }
    }
}
