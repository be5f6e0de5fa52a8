/*
 * Maps VmiBin on top of the inherited configuration and gives its four quantity columns
 * decimal(18,5): up to 13 digits before the point and 5 after, so 12345.12345 fits.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public class VmiBinMapping : EntityBaseTypeConfiguration<VmiBin>
    {
        public override void Configure(EntityTypeBuilder<VmiBin> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.MinimumQty).HasPrecision(18, 5);
            builder.Property(e => e.MaximumQty).HasPrecision(18, 5);
            builder.Property(e => e.LastCountQty).HasPrecision(18, 5);
            builder.Property(e => e.PreviousCountQty).HasPrecision(18, 5);
        }
    }
}
