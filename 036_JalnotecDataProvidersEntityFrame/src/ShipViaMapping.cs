/*
 * Maps ShipVia and sets the decimal precision of its charge amount, flat fee and minimum fee
 * columns.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class ShipViaMapping : EntityBaseTypeConfiguration<ShipVia>
    {
        public override void Configure(EntityTypeBuilder<ShipVia> builder)
        {
            base.Configure(builder);
            
            // Each of the three fee columns stores up to 13 integer digits and 5 fractional
            // digits.
            builder.Property(e => e.ChargeAmount).HasPrecision(18, 5);
            builder.Property(e => e.FlatFee).HasPrecision(18, 5);
            builder.Property(e => e.MinimumFee).HasPrecision(18, 5);
        }
    }
}
