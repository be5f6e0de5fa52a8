/*
 * Maps CountryVatRate on top of the base configuration and fixes the precision of its tax rate.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class CountryVatRateMapping : EntityBaseTypeConfiguration<CountryVatRate>
    {
        public override void Configure(EntityTypeBuilder<CountryVatRate> builder)
        {
            base.Configure(builder);
            // Scale 4 keeps four decimals, so 0.2100 fits but 0.21375 needs one digit more.
            builder.Property(e => e.TaxRate)
                .HasPrecision(18, 4);
        }
    }
}
