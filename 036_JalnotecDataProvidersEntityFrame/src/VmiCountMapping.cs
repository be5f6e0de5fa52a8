/*
 * Maps VmiCount with the inherited configuration and stores Count as decimal(18,5), which keeps
 * five fractional digits, as in 3.25000.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public class VmiCountMapping : EntityBaseTypeConfiguration<VmiCount>
    {
        public override void Configure(EntityTypeBuilder<VmiCount> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.Count).HasPrecision(18, 5);
        }
    }
}
