/*
 * Configures InvoiceHistory by running the shared base setup and then giving each invoice-level
 * amount, such as totals, charges, tax and balance, precision 18 and scale 5.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class InvoiceHistoryMapping : EntityBaseTypeConfiguration<InvoiceHistory>
    {
        public override void Configure(EntityTypeBuilder<InvoiceHistory> builder)
        {
            base.Configure(builder);

            // With scale 5 a value like 1234.56789 fits exactly, and up to 13 digits can sit
            // before the decimal point.
            builder.Property(e => e.ProductTotal)
                .HasPrecision(18, 5);
            builder.Property(e => e.DiscountAmount)
                .HasPrecision(18, 5);
            builder.Property(e => e.ShippingAndHandling)
                .HasPrecision(18, 5);
            builder.Property(e => e.OtherCharges)
                .HasPrecision(18, 5);
            builder.Property(e => e.TaxAmount)
                .HasPrecision(18, 5);
            builder.Property(e => e.InvoiceTotal)
                .HasPrecision(18, 5);
            builder.Property(e => e.CurrentBalance)
                .HasPrecision(18, 5);
            builder.Property(e => e.ShippingVatAmount)
                .HasPrecision(18, 5);
        }
    }
}
