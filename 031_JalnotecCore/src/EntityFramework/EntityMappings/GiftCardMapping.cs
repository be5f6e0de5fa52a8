using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class GiftCardMapping : EntityBaseTypeConfiguration<GiftCard>
    {
        public GiftCardMapping()
        {
            // Amount, rate and currency amount share 18, 5 so conversions keep five decimals.
            Property(e => e.Amount).HasPrecision(18, 5);
            Property(e => e.ConversionRate).HasPrecision(18, 5);
            Property(e => e.CurrencyAmount).HasPrecision(18, 5);
            // A card may have the order line it was bought on, through its OrderLineId.
            HasOptional(e => e.OrderLine).WithMany().HasForeignKey(e => e.OrderLineId);
        }
    }
}
