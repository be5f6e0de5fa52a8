/*
 * Maps CustomerOrderPromotion with the base configuration and stores Amount as decimal(18, 5),
 * which gives 13 integer and 5 fractional digits.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CustomerOrderPromotionMapping : EntityBaseTypeConfiguration<CustomerOrderPromotion>
    {
        public CustomerOrderPromotionMapping()
        {
            Property(e => e.Amount).HasPrecision(18, 5);
        }
    }
}
