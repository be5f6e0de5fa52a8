/*
 * Configures OrderLineVat after the base setup, storing the VAT rate at scale 4 and the VAT amount
 * at scale 5.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class OrderLineVatMapping : EntityBaseTypeConfiguration<OrderLineVat>
    {
        public override void Configure(EntityTypeBuilder<OrderLineVat> builder)
        {
            base.Configure(builder);
            // Scale 4 keeps a rate such as 0.2 or 0.0825 exact, while the amount keeps five
            // decimal places.
            builder.Property(e => e.VatRate).HasPrecision(18, 4);
            builder.Property(e => e.VatAmount).HasPrecision(18, 5);
        }
    }
}
