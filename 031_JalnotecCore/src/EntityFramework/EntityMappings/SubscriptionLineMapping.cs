/*
 * Stores a subscription line's ordered quantity and price as decimal(18, 5), keeping up to five
 * decimal places for each.
 */
using System.Data.Entity;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class SubscriptionLineMapping : EntityBaseTypeConfiguration<SubscriptionLine>
	{
		public SubscriptionLineMapping()
		{
			Property(e => e.QtyOrdered).HasPrecision(18, 5);
			Property(e => e.Price).HasPrecision(18, 5);
		}
	}
}
