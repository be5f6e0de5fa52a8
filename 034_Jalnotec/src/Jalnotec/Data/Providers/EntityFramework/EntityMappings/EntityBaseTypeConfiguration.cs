/*
 * Entity Framework 6 mapping base for EntityBase types that also maps each entity's custom
 * properties.
 */
namespace Jalnotec.Data.Providers.EntityFramework.EntityMappings
{
    using System.Data.Entity;
    using System.Data.Entity.ModelConfiguration;

    using Jalnotec.Common.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Interfaces;

    public class EntityBaseTypeConfiguration<T> : EntityTypeConfiguration<T>, ICommerceContextMapping
        where T : EntityBase
    {
        public EntityBaseTypeConfiguration()
        {
            // CustomProperties is an optional one-to-many, keyed by each property's ParentId.
            this.HasMany(e => e.CustomProperties).WithOptional().HasForeignKey(e => e.ParentId);
        }
    }
}
