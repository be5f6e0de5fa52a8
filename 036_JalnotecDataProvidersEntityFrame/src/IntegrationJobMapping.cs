/*
 * Configures IntegrationJob by running the shared base setup and then setting the precision of its
 * Duration and DataSize columns.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class IntegrationJobMapping : EntityBaseTypeConfiguration<IntegrationJob>
    {
        public override void Configure(EntityTypeBuilder<IntegrationJob> builder)
        {
            base.Configure(builder);
            
            // Both values get 13 integer digits and 5 fractional digits.
            builder.Property(e => e.Duration).HasPrecision(18, 5);
            builder.Property(e => e.DataSize).HasPrecision(18, 5);
        }
    }
}
