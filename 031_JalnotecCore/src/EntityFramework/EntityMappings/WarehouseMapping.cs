/*
 * Configures warehouse coordinates, alternate warehouses as a many-to-many link back to Warehouse,
 * links to websites, and an optional pickup ship-via reference.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class WarehouseMapping : EntityBaseTypeConfiguration<Warehouse>
	{
		public WarehouseMapping()
		{
			// Scale 6 keeps six decimal places in both coordinates, e.g. 47.123456.
			Property(e => e.Latitude).HasPrecision(18, 6);
			Property(e => e.Longitude).HasPrecision(18, 6);

			// Self-join through a view: the left key column is WarehouseId, the right its AlternateWarehouseId.
			HasMany(e => e.AlternateWarehouses).WithMany(e => e.AlternateOfWarehouses).Map(m =>
		  {
			  m.ToTable("WarehouseAlternateView");
			  m.MapLeftKey("WarehouseId");
			  m.MapRightKey("AlternateWarehouseId");
		  });
			// In each join row WarehouseId points at this warehouse and WebSiteId at the website.
			HasMany(e => e.Websites).WithMany(e => e.Warehouses).Map(m =>
		  {
			  m.ToTable("WarehouseWebSiteView");
			  m.MapLeftKey("WarehouseId");
			  m.MapRightKey("WebSiteId");
		  });
			// PickupShipViaId is nullable, and the ship-via side keeps no collection of
			// warehouses.
			HasOptional(e => e.PickupShipVia).WithMany().HasForeignKey(e => e.PickupShipViaId);
		}
	}
}
