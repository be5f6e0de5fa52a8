/*
 * Configures GiftCard by running the shared base setup and then giving its amount, conversion rate
 * and currency amount columns one common precision.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class GiftCardMapping : EntityBaseTypeConfiguration<GiftCard>
    {
        public override void Configure(EntityTypeBuilder<GiftCard> builder)
        {
            base.Configure(builder);
            // All three values use precision 18 and scale 5, which allows up to 13 integer digits
            // and 5 decimal places.
            builder.Property(e => e.Amount).HasPrecision(18,5);
            builder.Property(e => e.ConversionRate).HasPrecision(18, 5);
            builder.Property(e => e.CurrencyAmount).HasPrecision(18, 5);
        }
    }
}
