/*
 * Maps Brand with the inherited base configuration, declares its table trigger, and fixes the
 * decimal precision of its search boost.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class BrandMapping : EntityBaseTypeConfiguration<Brand>
    {
        public override void Configure(EntityTypeBuilder<Brand> builder)
        {
            base.Configure(builder);

            builder.ToTable(tb => tb.HasTrigger("Brand_Trigger"));
            // This stores the value as decimal(18,5), which allows up to 13 digits before the
            // point and 5 after it. A value like 1.234567 therefore keeps only five decimal
            // places.
            builder.Property(o => o.SearchBoost).HasPrecision(18, 5);
        }
    }
}
