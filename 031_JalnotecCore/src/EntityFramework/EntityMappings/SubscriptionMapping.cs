/*
 * Configures how Subscription rows relate to customer orders and to a required ship-to record.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
	public sealed class SubscriptionMapping : EntityBaseTypeConfiguration<Subscription>
	{
		public SubscriptionMapping()
		{
			// SubscriptionId is nullable, so a customer order can exist with no subscription.
			HasMany(e => e.CustomerOrders).WithOptional(e => e.Subscription).HasForeignKey(e => e.SubscriptionId);
			// Deleting a ship-to row does not cascade here, so it fails while any subscription
			// still references it.
			HasRequired(e => e.ShipTo).WithMany().HasForeignKey(e => e.ShipToId).WillCascadeOnDelete(false);
		}
	}
}
