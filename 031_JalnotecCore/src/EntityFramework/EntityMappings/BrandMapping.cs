/*
 * Maps Brand with an optional Vendor and with products whose nullable BrandId may leave them
 * without a brand.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class BrandMapping : EntityBaseTypeConfiguration<Brand>
    {
        public BrandMapping()
        {
            HasOptional(e => e.Vendor);
            HasMany(e => e.Products).WithOptional(e => e.Brand).HasForeignKey(e => e.BrandId);

            // Precision 18 with scale 5 keeps five decimal places, so a boost of 1.23456 is stored
            // exactly.
            Property(e => e.SearchBoost).HasPrecision(18, 5);
        }
    }
}
