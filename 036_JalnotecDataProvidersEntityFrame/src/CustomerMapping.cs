/*
 * Configures how EF Core maps a customer: a table trigger, five-decimal scale for money and aging
 * amounts, and its relations. Two links point back to other customers, three collections are
 * dependents, and eight many-to-many links each run through their own named join entity.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
  public sealed class CustomerMapping : EntityBaseTypeConfiguration<Customer>
  {
    public override void Configure(EntityTypeBuilder<Customer> builder)
    {
        base.Configure(builder);

        // Declares the trigger in the model; EF Core uses that to pick save statements that still
        // work on a table with triggers.
        builder.ToTable(tb => tb.HasTrigger("Customer_Trigger"));

        // 0x12 is 18: eighteen digits with five after the point, so up to 13 integer digits, e.g.
        // 9999999999999.99999; the same scale applies to the aging buckets below.
        builder.Property(e => e.CreditLimit).HasPrecision(0x12, 5);

        builder.Property(e => e.Distance).HasPrecision(0x12, 5);

        builder.Property(e => e.DiscountPercent).HasPrecision(0x12, 5);

        builder.Property(e => e.AgingBucket1).HasPrecision(0x12, 5);

        builder.Property(e => e.AgingBucket2).HasPrecision(0x12, 5);

        builder.Property(e => e.AgingBucket3).HasPrecision(0x12, 5);

        builder.Property(e => e.AgingBucket4).HasPrecision(0x12, 5);

        builder.Property(e => e.AgingBucket5).HasPrecision(0x12, 5);

        builder.Property(e => e.AgingBucketFuture).HasPrecision(0x12, 5);

        // Self-reference with no inverse collection; whether a parent is optional follows from the
        // nullability of ParentId.
        builder.HasOne(o => o.Parent).WithMany().HasForeignKey(o => o.ParentId);

        builder.HasOne(o => o.PricingCustomer).WithMany().HasForeignKey(o => o.PricingCustomerId);

        // No foreign key is named here, so EF Core finds it by convention; IsRequired means an
        // order cannot exist without its customer.
        builder.HasMany(o => o.CustomerOrders).WithOne(o => o.Customer).IsRequired();

        builder.HasMany(o => o.CustomerProductSets).WithOne(o => o.Customer).HasForeignKey(o => o.CustomerId).IsRequired();

        // IsRequired is not called here, so whether a wish list needs a customer follows from the
        // nullability of CustomerId.
        builder.HasMany(o => o.WishLists).WithOne(o => o.Customer).HasForeignKey(o => o.CustomerId);

        // Each many-to-many names its join type: the first lambda links the join to the far side,
        // the second to Customer, each with an explicit key column and no inverse collection.
        builder.HasMany(e => e.Carriers).WithMany(e => e.Customers).UsingEntity<CustomerCarrier>(right => right.HasOne(o => o.Carrier).WithMany().HasForeignKey(o => o.CarrierId), left => left.HasOne(o => o.Customer).WithMany().HasForeignKey(o => o.CustomerId));

        builder.HasMany(e => e.GlobalWishLists).WithMany(e => e.GlobalCustomers).UsingEntity<WishListCustomer>(right => right.HasOne(o => o.WishList).WithMany().HasForeignKey(o => o.WishListId), left => left.HasOne(o => o.Customer).WithMany().HasForeignKey(o => o.CustomerId));

        builder.HasMany(e => e.RestrictionGroupAdditions).WithMany(e => e.CustomerAdditions).UsingEntity<RestrictionGroupCustomerAddition>(right => right.HasOne(o => o.RestrictionGroup).WithMany().HasForeignKey(o => o.RestrictionGroupId), left => left.HasOne(o => o.Customer).WithMany().HasForeignKey(o => o.CustomerId));

        builder.HasMany(e => e.RestrictionGroupExceptions).WithMany(e => e.CustomerExceptions).UsingEntity<RestrictionGroupCustomerException>(right => right.HasOne(o => o.RestrictionGroup).WithMany().HasForeignKey(o => o.RestrictionGroupId), left => left.HasOne(o => o.Customer).WithMany().HasForeignKey(o => o.CustomerId));

        // Product is linked twice, through exceptions and through additions; separate join types
        // keep the two sets apart, as with the restriction groups above.
        builder.HasMany(e => e.ProductVisibilityExceptions).WithMany(e => e.CustomerVisibilityExceptions).UsingEntity<CustomerProductVisibilityException>(right => right.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId), left => left.HasOne(o => o.Customer).WithMany().HasForeignKey(o => o.CustomerId));

        builder.HasMany(e => e.ProductVisibilityAdditions).WithMany(e => e.CustomerVisibilityAdditions).UsingEntity<CustomerProductVisibilityAddition>(right => right.HasOne(o => o.Product).WithMany().HasForeignKey(o => o.ProductId), left => left.HasOne(o => o.Customer).WithMany().HasForeignKey(o => o.CustomerId));

        builder.HasMany(e => e.Websites).WithMany(e => e.Customers).UsingEntity<WebsiteAllowedCustomer>(right => right.HasOne(o => o.Website).WithMany().HasForeignKey(o => o.WebsiteId), left => left.HasOne(o => o.Customer).WithMany().HasForeignKey(o => o.CustomerId));

        builder.HasMany(e => e.UserProfiles).WithMany(e => e.Customers).UsingEntity<CustomerUserProfile>(right => right.HasOne(o => o.UserProfile).WithMany().HasForeignKey(o => o.UserProfileId), left => left.HasOne(o => o.Customer).WithMany().HasForeignKey(o => o.CustomerId));
    }
  }
}
