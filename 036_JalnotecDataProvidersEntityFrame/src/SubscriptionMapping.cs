/*
 * Maps Subscription and links it one-to-many to the customer orders it produced.
 */
using Jalnotec.Data.Entities;

using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class SubscriptionMapping : EntityBaseTypeConfiguration<Subscription>
    {
        public override void Configure(EntityTypeBuilder<Subscription> builder)
        {
            base.Configure(builder);

            // Each customer order refers back to its subscription through the SubscriptionId
            // foreign key.
            builder.HasMany(o => o.CustomerOrders).WithOne(o => o.Subscription).HasForeignKey(o => o.SubscriptionId);
        }
    }
}
