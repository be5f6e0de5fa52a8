/*
 * Configures InvoiceHistoryLine after the shared base setup by giving every numeric line value an
 * explicit precision: tax rate uses scale 4, and the remaining quantities, prices, discounts,
 * totals and numbering fields use scale 5.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class InvoiceHistoryLineMapping : EntityBaseTypeConfiguration<InvoiceHistoryLine>
    {
        public override void Configure(EntityTypeBuilder<InvoiceHistoryLine> builder)
        {
            base.Configure(builder);
            // Even LineNumber and ReleaseNumber get precision 18 and scale 5, so they are stored
            // the same way as the money values.
            builder.Property(e => e.LineNumber)
                .HasPrecision(18, 5);
            builder.Property(e => e.ReleaseNumber)
                .HasPrecision(18,5);
            builder.Property(e => e.QtyInvoiced)
                .HasPrecision(18, 5);
            builder.Property(e => e.UnitPrice)
                .HasPrecision(18, 5);
            builder.Property(e => e.DiscountPercent)
                .HasPrecision(18, 5);
            builder.Property(e => e.DiscountAmount)
                .HasPrecision(18, 5);
            builder.Property(e => e.LineTotal)
                .HasPrecision(18, 5);
            // TaxRate alone uses scale 4 here, which matches the tax rate columns in the
            // CustomerOrderTax and InvoiceHistoryTax mappings.
            builder.Property(e => e.TaxRate)
                .HasPrecision(18, 4);
            builder.Property(e => e.TaxAmount)
                .HasPrecision(18, 5);
            builder.Property(e => e.NetPriceWithVat)
                .HasPrecision(18, 5);
            builder.Property(e => e.UnitPriceWithVat)
                .HasPrecision(18, 5);
        }
    }
}
