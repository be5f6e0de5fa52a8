/*
 * Registers BadgeProduct with the shared base entity configuration and adds no rules of its own.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class BadgeProductMapping : EntityBaseTypeConfiguration<BadgeProduct>
    {
        public BadgeProductMapping()
        {
        }
    }
}
