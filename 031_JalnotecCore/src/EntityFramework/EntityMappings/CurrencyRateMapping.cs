/*
 * Stores ConversionRate with five decimal places, so a rate with more decimals, such as 1.2345678,
 * cannot be held exactly.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CurrencyRateMapping : EntityBaseTypeConfiguration<CurrencyRate>
    {
        public CurrencyRateMapping()
        {
            this.Property(e => e.ConversionRate).HasPrecision(18, 5);
        }
    }
}
