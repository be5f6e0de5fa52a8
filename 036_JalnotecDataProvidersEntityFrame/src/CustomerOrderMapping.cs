/*
 * Configures the EF Core mapping for customer orders: after the base setup it fixes the scale of
 * charges, taxes and totals, then adds the drop-ship customer, subscriptions and gift cards.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
  public sealed class CustomerOrderMapping : EntityBaseTypeConfiguration<CustomerOrder>
  {
    public override void Configure(EntityTypeBuilder<CustomerOrder> builder)
    {
      base.Configure(builder);

      // Eighteen digits, five after the point, so amounts can have up to 13 integer digits.
      builder.Property(e => e.ShippingCharges).HasPrecision(18, 5);
      builder.Property(e => e.HandlingCharges).HasPrecision(18, 5);

      builder.Property(e => e.StateTax).HasPrecision(18, 5);

      builder.Property(e => e.LocalTax).HasPrecision(18, 5);

      builder.Property(e => e.ConversionRate).HasPrecision(18, 5);
        
      builder.Property(e => e.OrderTotal).HasPrecision(18, 5);

      builder.Property(e => e.OtherCharges).HasPrecision(18, 5);

      builder.Property(e => e.TaxAmount).HasPrecision(18, 5);

      builder.Property(e => e.ShippingVatAmount).HasPrecision(18, 5);

      // No key property is named, so EF Core finds or creates the foreign key by convention.
      builder.HasOne(e => e.DropShipCustomer).WithMany();

      builder.HasMany(o => o.Subscriptions).WithOne(o => o.CustomerOrder).HasForeignKey(e => e.CustomerOrderId).IsRequired();

      // Goes through the CustomerOrderGiftCard join entity, with one explicit key column per side.
      builder.HasMany(e => e.GiftCards).WithMany(e => e.CustomerOrders).UsingEntity<CustomerOrderGiftCard>(right => right.HasOne(o => o.GiftCard).WithMany().HasForeignKey(o => o.GiftCardId), left => left.HasOne(o => o.CustomerOrder).WithMany().HasForeignKey(o => o.CustomerOrderId));
    }
  }
}
