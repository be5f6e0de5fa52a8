/*
 * Maps Dealer, storing its coordinates at fixed precision. It also links dealers many-to-many to
 * products and to websites, each through its own join table keyed by DealerId.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class DealerMapping : EntityBaseTypeConfiguration<Dealer>
    {
        public DealerMapping()
        {
            // Scale 6 keeps six decimal places for a coordinate, e.g. 12.345678.
            Property(e => e.Latitude).HasPrecision(18, 6);
            Property(e => e.Longitude).HasPrecision(18, 6);
            HasMany(e => e.Products).WithMany(e => e.Dealers).Map(m =>
            {
                m.ToTable("DealerProductView");
                m.MapLeftKey("DealerId");
                m.MapRightKey("ProductId");
            });
            // In WebSiteDealerView, DealerId is the left key and WebSiteId is the right key.
            HasMany(e => e.Websites).WithMany(e => e.Dealers).Map(m =>
            {
                m.ToTable("WebSiteDealerView");
                m.MapLeftKey("DealerId");
                m.MapRightKey("WebSiteId");
            });
        }
    }
}
