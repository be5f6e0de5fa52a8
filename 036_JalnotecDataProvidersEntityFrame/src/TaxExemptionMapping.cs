/*
 * Maps TaxExemption and sets the decimal precision of its amount column.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class TaxExemptionMapping : EntityBaseTypeConfiguration<TaxExemption>
    {
        public override void Configure(EntityTypeBuilder<TaxExemption> builder)
        {
            base.Configure(builder);
            
            // The amount allows 13 digits before the point and 5 after.
            builder.Property(e => e.Amount).HasPrecision(18, 5);
        }
    }
}
