/*
 * Stores regular and sale markups as decimal(18,5), so 0.12500 keeps all five fractional digits.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class VendorMapping : EntityBaseTypeConfiguration<Vendor>
    {
        public VendorMapping()
        {
            Property(e => e.RegularMarkup).HasPrecision(18, 5);
            Property(e => e.SaleMarkup).HasPrecision(18, 5);
        }
    }
}
