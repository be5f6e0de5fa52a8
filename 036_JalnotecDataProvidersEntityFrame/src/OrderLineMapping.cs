/*
 * Configures OrderLine after the base setup. Each listed quantity, price, charge and tax column is
 * stored as a decimal with 18 digits, 5 of them after the point.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class OrderLineMapping : EntityBaseTypeConfiguration<OrderLine>
    {
        public override void Configure(EntityTypeBuilder<OrderLine> builder)
        {
            base.Configure(builder);

            // Uses the same scale as OrderHistoryLine, so a value such as 3.14159 keeps all five
            // places in either table.
            builder.Property(e => e.QtyOrdered).HasPrecision(18, 5);
            builder.Property(e => e.UnitRegularPrice).HasPrecision(18, 5);
            builder.Property(e => e.UnitNetPrice).HasPrecision(18, 5);
            builder.Property(e => e.QtyShipped).HasPrecision(18, 5);
            builder.Property(e => e.OrderLineOtherCharges).HasPrecision(18, 5);
            builder.Property(e => e.TaxAmount).HasPrecision(18, 5);
            builder.Property(e => e.TotalRegularPrice).HasPrecision(18, 5);
            builder.Property(e => e.TotalNetPrice).HasPrecision(18, 5);
            // With-VAT prices follow the same scale, leaving 13 digits before the point.
            builder.Property(e => e.NetPriceWithVat).HasPrecision(18, 5);
            builder.Property(e => e.UnitPriceWithVat).HasPrecision(18, 5);
            builder.Property(e => e.UnitCost).HasPrecision(18, 5);
            builder.Property(e => e.UnitListPrice).HasPrecision(18, 5);
        }
    }
}
