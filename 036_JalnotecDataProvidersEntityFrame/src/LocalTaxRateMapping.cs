/*
 * Maps LocalTaxRate. After the shared base setup, it fixes the decimal scale of the tax rate and
 * links rates to TaxExemption many-to-many through the explicit LocalTaxRateTaxExemption join
 * entity.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class LocalTaxRateMapping : EntityBaseTypeConfiguration<LocalTaxRate>
    {
        public override void Configure(EntityTypeBuilder<LocalTaxRate> builder)
        {
            // Runs first, so the settings below are applied later and take precedence over any the
            // base sets for the same members.
            base.Configure(builder);

            builder.Property(e => e.TaxRate).HasPrecision(18, 4);

            // The first lambda configures the join entity's TaxExemptionId key and the second its
            // LocalTaxRateId key. The empty WithMany() calls mean neither principal exposes a
            // collection of join rows.
            builder.HasMany(e => e.TaxExemptions).WithMany(e => e.LocalTaxRates)
                .UsingEntity<LocalTaxRateTaxExemption>(
                    right => right
                        .HasOne(o => o.TaxExemption)
                        .WithMany()
                        .HasForeignKey(o => o.TaxExemptionId),
                    left => left
                        .HasOne(o => o.LocalTaxRate)
                        .WithMany()
                        .HasForeignKey(o => o.LocalTaxRateId));
        }
    }
}
