/*
 * Stores TaxRate as decimal(18,4), so only four decimal places survive and a rate like 0.123456
 * cannot be kept exactly.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CountryVatRateMapping : EntityBaseTypeConfiguration<CountryVatRate>
    {
        public CountryVatRateMapping()
        {
            this.Property(e => e.TaxRate).HasPrecision(18, 4);
        }
    }
}
