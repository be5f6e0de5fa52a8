/*
 * Registers WishListEmailSchedule with Entity Framework through the shared base configuration,
 * adding no mappings of its own.
 */
using System.Data.Entity.ModelConfiguration;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class WishListEmailScheduleMapping : EntityBaseTypeConfiguration<WishListEmailSchedule>
    {
        public WishListEmailScheduleMapping()
        {
        }
    }
}
