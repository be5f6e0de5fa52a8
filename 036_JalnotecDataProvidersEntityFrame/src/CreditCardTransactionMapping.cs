/*
 * Maps CreditCardTransaction on top of the base configuration and gives both money amounts the
 * same decimal precision.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    public sealed class CreditCardTransactionMapping : EntityBaseTypeConfiguration<CreditCardTransaction>
    {
        public override void Configure(EntityTypeBuilder<CreditCardTransaction> builder)
        {
            base.Configure(builder);
            // Both amounts use 18,5, so they allow 13 integer digits and 5 decimals.
            builder.Property(e => e.Amount)
                .HasPrecision(18, 5);
            builder.Property(e => e.CurrencyAmount)
                .HasPrecision(18, 5);
        }
    }
}
