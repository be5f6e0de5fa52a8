/*
 * Configures InvoiceHistoryTax by running the shared base setup and then setting the precision of
 * its rate and amount columns, in the same way as the customer order tax mapping.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class InvoiceHistoryTaxMapping : EntityBaseTypeConfiguration<InvoiceHistoryTax>
    {
        public override void Configure(EntityTypeBuilder<InvoiceHistoryTax> builder)
        {
            base.Configure(builder);
            // The rate keeps four decimal places, for example 0.0825, while the amount keeps five.
            builder.Property(e => e.TaxRate)
                .HasPrecision(18, 4);
            builder.Property(e => e.TaxAmount)
                .HasPrecision(18, 5);
        }
    }
}
