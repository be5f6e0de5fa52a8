/*
 * Gives ShipRate's order amount and charge amount the decimal(18, 5) column type, keeping five
 * digits after the point.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class ShipRateMapping : EntityBaseTypeConfiguration<ShipRate>
	{
		public ShipRateMapping()
		{
			Property(e => e.OrderAmount).HasPrecision(18, 5);
			Property(e => e.ChargeAmount).HasPrecision(18, 5);
		}
	}
}
