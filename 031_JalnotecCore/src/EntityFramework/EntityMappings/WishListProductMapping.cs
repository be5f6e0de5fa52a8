/*
 * Stores QtyOrdered with precision 18 and scale 5, which leaves up to 13 digits before the decimal
 * point and 5 after it.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class WishListProductMapping : EntityBaseTypeConfiguration<WishListProduct>
    {
        public WishListProductMapping()
        {
            Property(e => e.QtyOrdered)
                .HasPrecision(18, 5);
        }
    }
}
