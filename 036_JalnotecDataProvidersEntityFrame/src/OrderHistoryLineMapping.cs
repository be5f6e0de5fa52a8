/*
 * Configures OrderHistoryLine after the shared base setup. It declares a database trigger on the
 * table and gives each listed quantity, price and charge column precision 18 with scale 5. The tax
 * rate alone gets scale 4.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class OrderHistoryLineMapping : EntityBaseTypeConfiguration<OrderHistoryLine>
    {
        public override void Configure(EntityTypeBuilder<OrderHistoryLine> builder)
        {
            base.Configure(builder);

            // Declaring the trigger tells EF Core the table has one. Providers that read generated
            // values back through output clauses, such as SQL Server, then switch to a save that
            // works with triggers.
            builder.ToTable(tb => tb.HasTrigger("OrderHistoryLine_Trigger"));

            // With decimal(18,5), 13 digits remain before the point, so the largest value is
            // 9,999,999,999,999.99999. A quantity of 2.5 or a price of 12.34567 keeps every digit.
            builder.Property(e => e.LineNumber).HasPrecision(18, 5);
            builder.Property(e => e.ReleaseNumber).HasPrecision(18, 5);
            builder.Property(e => e.QtyOrdered).HasPrecision(18, 5);
            builder.Property(e => e.QtyShipped).HasPrecision(18, 5);
            builder.Property(e => e.InventoryQtyOrdered).HasPrecision(18, 5);
            builder.Property(e => e.InventoryQtyShipped).HasPrecision(18, 5);
            builder.Property(e => e.UnitNetPrice).HasPrecision(18, 5);
            builder.Property(e => e.DiscountPercent).HasPrecision(18, 5);
            builder.Property(e => e.UnitDiscountAmount).HasPrecision(18, 5);
            builder.Property(e => e.TotalDiscountAmount).HasPrecision(18, 5);
            builder.Property(e => e.TotalRegularPrice).HasPrecision(18, 5);
            builder.Property(e => e.TotalNetPrice).HasPrecision(18, 5);
            builder.Property(e => e.RmaQtyRequested).HasPrecision(18, 5);
            builder.Property(e => e.RmaQtyReceived).HasPrecision(18, 5);
            builder.Property(e => e.UnitListPrice).HasPrecision(18, 5);
            builder.Property(e => e.UnitRegularPrice).HasPrecision(18, 5);
            builder.Property(e => e.UnitCost).HasPrecision(18, 5);
            builder.Property(e => e.OrderLineOtherCharges).HasPrecision(18, 5);
            // Scale 4, as in LocalTaxRate and OrderHistoryTax, so 0.0825 fits but a rate needing a
            // fifth decimal place does not.
            builder.Property(e => e.TaxRate).HasPrecision(18, 4);
            builder.Property(e => e.TaxAmount).HasPrecision(18, 5);
            builder.Property(e => e.NetPriceWithVat).HasPrecision(18, 5);
            builder.Property(e => e.UnitPriceWithVat).HasPrecision(18, 5);
        }
    }
}
