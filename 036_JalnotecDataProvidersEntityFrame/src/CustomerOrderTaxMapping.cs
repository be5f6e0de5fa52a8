/*
 * Configures CustomerOrderTax by running the shared base setup first and then setting the decimal
 * precision and scale of its two tax columns.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class CustomerOrderTaxMapping : EntityBaseTypeConfiguration<CustomerOrderTax>
    {
        public override void Configure(EntityTypeBuilder<CustomerOrderTax> builder)
        {
            base.Configure(builder);
            
            // The rate keeps scale 4 while the amount keeps scale 5, so both allow up to 14 or 13
            // digits before the point.
            builder.Property(e => e.TaxRate).HasPrecision(18, 4);
            builder.Property(e => e.TaxAmount).HasPrecision(18, 5);
        }
    }
}
