using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CustomerOrderMapping : EntityBaseTypeConfiguration<CustomerOrder>
    {
        public CustomerOrderMapping()
        {
            // Precision 18 with scale 5 allows 13 digits before the point and 5 after, e.g.
            // 1234567890123.12345.
            Property(e => e.ShippingCharges).HasPrecision(18, 5);
            Property(e => e.HandlingCharges).HasPrecision(18, 5);
            Property(e => e.StateTax).HasPrecision(18, 5);
            Property(e => e.LocalTax).HasPrecision(18, 5);
            Property(e => e.ConversionRate).HasPrecision(18, 5);
            // A credit card transaction may exist without an order, and deleting an order also
            // deletes its transactions.
            HasMany(e => e.CreditCardTransactions).WithOptional(e => e.CustomerOrder).WillCascadeOnDelete();
            HasOptional(e => e.QuotedByUserProfile).WithMany().HasForeignKey(e => e.QuotedByUserProfileId);
            
            HasOptional(e => e.ApproverUserProfile).WithMany().HasForeignKey(e => e.ApproverUserProfileId);
            HasOptional(e => e.PlacedByUserProfile).WithMany().HasForeignKey(e => e.PlacedByUserProfileId);
            // Each order needs a ShipTo, but cascade is off, so deleting a ShipTo does not remove
            // the orders that point to it.
            HasRequired(e => e.ShipTo).WithMany().HasForeignKey(e => e.ShipToId).WillCascadeOnDelete(false);
            HasOptional(e => e.DropShipCustomer).WithMany().HasForeignKey(e => e.DropShipCustomerId);
            // Subscriptions require an order, yet deleting an order does not cascade to its
            // subscriptions.
            HasMany(e => e.Subscriptions).WithRequired(e => e.CustomerOrder).HasForeignKey(e => e.CustomerOrderId).WillCascadeOnDelete(false);

            // Gift cards link to orders many-to-many through CustomerOrderGiftCardView, where the
            // left key is the order and the right key is the card.
            HasMany(e => e.GiftCards).WithMany(e => e.CustomerOrders).Map(m =>
            {
                m.ToTable("CustomerOrderGiftCardView");
                m.MapLeftKey("CustomerOrderId");
                m.MapRightKey("GiftCardId");
            });

            HasMany(e => e.CustomerOrderPromotions).WithRequired(e => e.CustomerOrder).HasForeignKey(e => e.CustomerOrderId);
            HasOptional(e => e.InitiatedByUserProfile).WithMany().HasForeignKey(e => e.InitiatedByUserProfileId);
            HasOptional(e => e.DefaultWarehouse).WithMany().HasForeignKey(e => e.DefaultWarehouseId);
            HasOptional(e => e.ImpersonatedByAdminUserProfile).WithMany().HasForeignKey(e => e.ImpersonatedByAdminUserProfileId);
            Property(e => e.ShippingVatAmount).HasPrecision(18, 5);
        }
    }
}
