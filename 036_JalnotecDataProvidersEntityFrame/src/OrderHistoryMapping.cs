/*
 * Configures OrderHistory after the base setup. It declares the table's trigger and stores each
 * order-level total, charge and the conversion rate as decimals with 18 digits, 5 of them after
 * the point.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class OrderHistoryMapping : EntityBaseTypeConfiguration<OrderHistory>
    {
        public override void Configure(EntityTypeBuilder<OrderHistory> builder)
        {
            base.Configure(builder);

            // EF Core is told of this trigger so that saving rows avoids output-clause statements
            // that some providers reject on tables with triggers.
            builder.ToTable(tb => tb.HasTrigger("OrderHistory_Trigger"));

            builder.Property(e => e.ProductTotal).HasPrecision(18, 5);
            builder.Property(e => e.ProductDiscountAmount).HasPrecision(18, 5);
            builder.Property(e => e.OrderDiscountAmount).HasPrecision(18, 5);
            builder.Property(e => e.ShippingCharges).HasPrecision(18, 5);
            builder.Property(e => e.HandlingCharges).HasPrecision(18, 5);
            builder.Property(e => e.OtherCharges).HasPrecision(18, 5);
            builder.Property(e => e.TaxAmount).HasPrecision(18, 5);
            builder.Property(e => e.OrderTotal).HasPrecision(18, 5);
            // The conversion rate shares scale 5, so a factor such as 1.23456 keeps all five
            // decimal places.
            builder.Property(e => e.ConversionRate).HasPrecision(18, 5);
            builder.Property(e => e.ShippingVatAmount).HasPrecision(18, 5);
        }
    }
}
