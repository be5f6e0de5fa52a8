/*
 * Configures how Entity Framework Core maps PriceMatrix. It first applies the shared base
 * configuration, then declares a trigger on the entity's table. It then sets decimal precision 18
 * and scale 5 on the eleven BreakQty, eleven Amount and eleven AltAmount columns.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class PriceMatrixMapping : EntityBaseTypeConfiguration<PriceMatrix>
    {
        public override void Configure(EntityTypeBuilder<PriceMatrix> builder)
        {
            // Runs first so that the inherited settings are in place. Any setting below on the
            // same property then replaces them, because the last fluent call wins.
            base.Configure(builder);

            // Only records that the table has this trigger and does not create it. With it, EF
            // Core's SQL Server provider avoids a bare OUTPUT clause when saving, which SQL Server
            // rejects on tables with triggers.
            builder.ToTable(tb => tb.HasTrigger("PriceMatrix_Trigger"));

            // Precision 18 with scale 5 allows 13 digits before the point and 5 after. So
            // 1234567890123.12345 fits, but a 14-digit whole part does not.
            builder.Property(e => e.BreakQty01).HasPrecision(18, 5);
            builder.Property(e => e.BreakQty02).HasPrecision(18, 5);
            builder.Property(e => e.BreakQty03).HasPrecision(18, 5);
            builder.Property(e => e.BreakQty04).HasPrecision(18, 5);
            builder.Property(e => e.BreakQty05).HasPrecision(18, 5);
            builder.Property(e => e.BreakQty06).HasPrecision(18, 5);
            builder.Property(e => e.BreakQty07).HasPrecision(18, 5);
            builder.Property(e => e.BreakQty08).HasPrecision(18, 5);
            builder.Property(e => e.BreakQty09).HasPrecision(18, 5);
            builder.Property(e => e.BreakQty10).HasPrecision(18, 5);
            builder.Property(e => e.BreakQty11).HasPrecision(18, 5);
            builder.Property(e => e.Amount01).HasPrecision(18, 5);
            builder.Property(e => e.Amount02).HasPrecision(18, 5);
            builder.Property(e => e.Amount03).HasPrecision(18, 5);
            builder.Property(e => e.Amount04).HasPrecision(18, 5);
            builder.Property(e => e.Amount05).HasPrecision(18, 5);
            builder.Property(e => e.Amount06).HasPrecision(18, 5);
            builder.Property(e => e.Amount07).HasPrecision(18, 5);
            builder.Property(e => e.Amount08).HasPrecision(18, 5);
            builder.Property(e => e.Amount09).HasPrecision(18, 5);
            builder.Property(e => e.Amount10).HasPrecision(18, 5);
            builder.Property(e => e.Amount11).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount01).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount02).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount03).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount04).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount05).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount06).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount07).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount08).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount09).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount10).HasPrecision(18, 5);
            builder.Property(e => e.AltAmount11).HasPrecision(18, 5);
        }
    }
}
