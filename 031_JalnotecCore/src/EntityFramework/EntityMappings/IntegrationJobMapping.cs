/*
 * Maps IntegrationJob, storing Duration and DataSize as decimal(18, 5), so fractional values keep
 * five decimal places.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class IntegrationJobMapping : EntityBaseTypeConfiguration<IntegrationJob>
    {
        public IntegrationJobMapping()
        {
            Property(e => e.Duration).HasPrecision(18, 5);
            Property(e => e.DataSize).HasPrecision(18, 5);
        }
    }
}
