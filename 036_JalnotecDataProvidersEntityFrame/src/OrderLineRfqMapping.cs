/*
 * Configures OrderLineRfq after the base setup. It gives precision 18 and scale 5 to eleven
 * numbered quantity columns, eleven numbered amount columns and MaxQty, so each holds up to 13
 * digits before the point and 5 after.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class OrderLineRfqMapping : EntityBaseTypeConfiguration<OrderLineRfq>
    {
        public override void Configure(EntityTypeBuilder<OrderLineRfq> builder)
        {
            base.Configure(builder);

            // BreakQty01 through BreakQty11 are eleven separate columns rather than child rows.
            // Changing how many there are means editing this list and the entity together.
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
            // Amount01 through Amount11 are numbered the same way as the quantities above and use
            // the same scale, so 1234.56789 is stored in full.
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
            // MaxQty shares scale 5, so a limit such as 100.5 keeps its fraction.
            builder.Property(e => e.MaxQty).HasPrecision(18, 5);
        }
    }
}
