/*
 * Maps SearchBoost and sets the decimal precision of its default and current boost values.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class SearchBoostMapping : EntityBaseTypeConfiguration<SearchBoost>
    {
        public override void Configure(EntityTypeBuilder<SearchBoost> builder)
        {
            base.Configure(builder);
            
            // Both values use the same precision, 18 digits with 5 after the point.
            builder.Property(e => e.DefaultValue).HasPrecision(18, 5);
            builder.Property(e => e.Value).HasPrecision(18, 5);
        }
    }
}
