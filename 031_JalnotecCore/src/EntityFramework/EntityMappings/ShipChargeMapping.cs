/*
 * Stores ShipCharge.Charge as decimal(18, 5), which allows up to thirteen whole digits and five
 * decimal places.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class ShipChargeMapping : EntityBaseTypeConfiguration<ShipCharge>
	{
		public ShipChargeMapping()
		{
			Property(e => e.Charge).HasPrecision(18, 5);
		}
	}
}
