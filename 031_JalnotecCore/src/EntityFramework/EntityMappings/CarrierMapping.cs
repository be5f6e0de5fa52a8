/*
 * Maps Carrier's relationships. These are a self-reference to a backup carrier, optional ship
 * charges and ship rules that are removed with their carrier, and many-to-many links to customers
 * and websites through named join tables.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CarrierMapping : EntityBaseTypeConfiguration<Carrier>
    {
        public CarrierMapping()
        {
            // WithMany() with no argument gives the backup link no inverse collection, so several
            // carriers may share one backup through BackUpCarrierId.
            HasOptional(e => e.BackUpCarrier).WithMany().HasForeignKey(e => e.BackUpCarrierId);
            // WillCascadeOnDelete() with no argument turns cascading on, even though each charge's
            // Carrier is optional.
            HasMany(e => e.ShipCharges).WithOptional(e => e.Carrier).WillCascadeOnDelete();
            HasMany(e => e.ShipRules).WithOptional(e => e.Carrier).WillCascadeOnDelete();

            HasMany(e => e.Customers).WithMany(e => e.Carriers)
                .Map(m =>
                {
                    // The left key column is CarrierId and the right key column is CustomerId,
                    // matching the HasMany/WithMany order.
                    m.ToTable("CustomerCarrierView");
                    m.MapLeftKey("CarrierId");
                    m.MapRightKey("CustomerId");
                });

            HasMany(e => e.Websites).WithMany(e => e.Carriers)
                .Map(m =>
                {
                    // The website key column is spelled WebSiteId here, and mapping reads and
                    // writes use that exact column name.
                    m.ToTable("WebSiteCarrierView");
                    m.MapLeftKey("CarrierId");
                    m.MapRightKey("WebSiteId");
                });
        }
    }
}
