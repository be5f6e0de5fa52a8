/*
 * Stores a shipment package line's ordered quantity, shipped quantity and price as decimal(18, 5).
 * A fractional quantity such as 0.12345 is therefore kept to all five places.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class ShipmentPackageLineMapping : EntityBaseTypeConfiguration<ShipmentPackageLine>
	{
		public ShipmentPackageLineMapping()
		{
			Property(e => e.QtyOrdered).HasPrecision(18, 5);
			Property(e => e.QtyShipped).HasPrecision(18, 5);
			Property(e => e.Price).HasPrecision(18, 5);
		}
	}
}
