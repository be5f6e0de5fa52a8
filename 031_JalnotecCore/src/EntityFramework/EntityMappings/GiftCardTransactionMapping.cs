/*
 * Maps GiftCardTransaction with Amount and CurrencyAmount both stored as decimal(18, 5), which
 * gives five digits after the point and thirteen before.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class GiftCardTransactionMapping : EntityBaseTypeConfiguration<GiftCardTransaction>
    {
        public GiftCardTransactionMapping()
        {
            Property(e => e.Amount).HasPrecision(18, 5);
            Property(e => e.CurrencyAmount).HasPrecision(18, 5);
        }
    }
}
