/*
 * Uses only the inherited configuration; WarehouseMapping sets this join entity's keys.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    public sealed class WarehouseAlternateMapping : EntityBaseTypeConfiguration<WarehouseAlternate>
    {
    }
}
