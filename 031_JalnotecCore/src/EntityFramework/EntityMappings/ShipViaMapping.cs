/*
 * Gives ShipVia's charge amount, flat fee and minimum fee the decimal(18, 5) type, which allows
 * thirteen digits before the point and five after it.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class ShipViaMapping : EntityBaseTypeConfiguration<ShipVia>
	{
		public ShipViaMapping()
		{
			Property(e => e.ChargeAmount).HasPrecision(18, 5);
			Property(e => e.FlatFee).HasPrecision(18, 5);
			Property(e => e.MinimumFee).HasPrecision(18, 5);
		}
	}
}
