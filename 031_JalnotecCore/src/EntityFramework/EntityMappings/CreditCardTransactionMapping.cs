/*
 * Gives both Amount and CurrencyAmount 18 digits with five decimal places, so the two money
 * columns share the same range and scale.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CreditCardTransactionMapping : EntityBaseTypeConfiguration<CreditCardTransaction>
    {
        public CreditCardTransactionMapping()
        {
            this.Property(e => e.Amount).HasPrecision(18, 5);
            this.Property(e => e.CurrencyAmount).HasPrecision(18, 5);
        }
    }
}
