/*
 * Stores ShipmentPackage.Freight as decimal(18, 5), with five places after the point.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class ShipmentPackageMapping : EntityBaseTypeConfiguration<ShipmentPackage>
	{
		public ShipmentPackageMapping()
		{
			Property(e => e.Freight).HasPrecision(18, 5);
		}
	}
}
