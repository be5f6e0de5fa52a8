/*
 * Configures the OrderStatusMapping entity through the inherited base mapping alone, with no
 * overrides.
 */
using Jalnotec.Data.Providers.EntityFramework.EntityMappings.Base;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using Jalnotec.Data.Entities;

    public sealed class OrderStatusMappingMapping : EntityBaseTypeConfiguration<OrderStatusMapping>
    {
    }
}
