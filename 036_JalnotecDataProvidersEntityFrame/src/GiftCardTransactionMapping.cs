/*
 * Configures GiftCardTransaction by running the shared base setup and then giving its two amount
 * columns precision 18 and scale 5.
 */
using Jalnotec.Data.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class GiftCardTransactionMapping : EntityBaseTypeConfiguration<GiftCardTransaction>
    {
        public override void Configure(EntityTypeBuilder<GiftCardTransaction> builder)
        {
            base.Configure(builder);
            // Scale 5 means an amount such as 10.123456 is rounded to five decimal places.
            builder.Property(e => e.Amount).HasPrecision(18, 5);
            builder.Property(e => e.CurrencyAmount).HasPrecision(18, 5);
        }
    }
}
