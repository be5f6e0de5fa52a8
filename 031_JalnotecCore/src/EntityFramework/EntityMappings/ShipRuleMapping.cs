/*
 * Sets ShipRule's minimum and maximum amounts to decimal(18, 5), so both bounds keep five decimal
 * places.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class ShipRuleMapping : EntityBaseTypeConfiguration<ShipRule>
	{
		public ShipRuleMapping()
		{
			Property(e => e.MinimumAmount).HasPrecision(18, 5);
			Property(e => e.MaximumAmount).HasPrecision(18, 5);
		}
	}
}
