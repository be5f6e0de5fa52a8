/*
 * Maps State: sets decimal precision for its tax rates and handling amount, and sets up two
 * many-to-many links, to tax exemptions and to websites.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class StateMapping : EntityBaseTypeConfiguration<State>
    {
        public override void Configure(EntityTypeBuilder<State> builder)
        {
            base.Configure(builder);

            // Tax rates keep four decimal places, not five, so 0.0825 fits but 0.08256 exceeds the
            // scale.
            builder.Property(e => e.TaxRate).HasPrecision(18, 4);
            builder.Property(e => e.TaxRate2).HasPrecision(18, 4);
            builder.Property(e => e.HandlingAmount).HasPrecision(18, 5);

            // StateTaxExemption is the join entity, carrying the TaxExemptionId and StateId
            // foreign keys. Neither end exposes the join rows.
            builder.HasMany(e => e.TaxExemptions)
                .WithMany(e => e.States)
                .UsingEntity<StateTaxExemption>(
                    right => right.HasOne(o => o.TaxExemption).WithMany().HasForeignKey(o => o.TaxExemptionId),
                    left => left.HasOne(o => o.State).WithMany().HasForeignKey(o => o.StateId));

            // Websites link through WebsiteState in the same way, keyed by WebsiteId and StateId.
            builder.HasMany(e => e.Websites)
                .WithMany(e => e.States)
                .UsingEntity<WebsiteState>(
                    right => right.HasOne(o => o.Website).WithMany().HasForeignKey(o => o.WebsiteId),
                    left => left.HasOne(o => o.State).WithMany().HasForeignKey(o => o.StateId));
        }
    }
}
