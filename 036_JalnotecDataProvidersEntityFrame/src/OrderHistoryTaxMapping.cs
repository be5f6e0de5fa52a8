/*
 * Configures OrderHistoryTax after the base setup, storing the rate at scale 4 and the amount at
 * scale 5.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class OrderHistoryTaxMapping : EntityBaseTypeConfiguration<OrderHistoryTax>
    {
        public override void Configure(EntityTypeBuilder<OrderHistoryTax> builder)
        {
            base.Configure(builder);

            // Scale 4 matches LocalTaxRate.TaxRate, so a copied rate such as 0.0825 keeps all its
            // places.
            builder.Property(e => e.TaxRate).HasPrecision(18, 4);
            builder.Property(e => e.TaxAmount).HasPrecision(18, 5);
        }
    }
}
