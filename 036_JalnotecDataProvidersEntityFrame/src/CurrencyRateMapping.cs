/*
 * Maps CurrencyRate on top of the base configuration and fixes the precision of its conversion
 * rate.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class CurrencyRateMapping : EntityBaseTypeConfiguration<CurrencyRate>
    {
        public override void Configure(EntityTypeBuilder<CurrencyRate> builder)
        {
            base.Configure(builder);
            // Scale 5 keeps five decimals, so a rate like 1.08342 fits exactly.
            builder.Property(e => e.ConversionRate)
                .HasPrecision(18, 5);
        }
    }
}
