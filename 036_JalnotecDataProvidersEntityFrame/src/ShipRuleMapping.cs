/*
 * Maps ShipRule and sets the decimal precision of its minimum and maximum amount bounds.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ShipRuleMapping : EntityBaseTypeConfiguration<ShipRule>
    {
        public override void Configure(EntityTypeBuilder<ShipRule> builder)
        {
            base.Configure(builder);
            
            // The two bounds use identical precision, 18 digits with 5 after the point.
            builder.Property(e => e.MinimumAmount).HasPrecision(18, 5);
            builder.Property(e => e.MaximumAmount).HasPrecision(18, 5);
        }
    }
}
