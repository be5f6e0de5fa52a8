/*
 * Maps EntityConfiguration with two required child collections, permissions and property
 * configurations, each keyed by EntityConfigurationId. Deleting a configuration cascades to both
 * kinds of child rows.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class EntityConfigurationMapping : EntityBaseTypeConfiguration<EntityConfiguration>
    {
        public EntityConfigurationMapping()
        {
            HasMany(e => e.EntityPermissions).WithRequired(e => e.EntityConfiguration).HasForeignKey(e => e.EntityConfigurationId).WillCascadeOnDelete();
            HasMany(e => e.PropertyConfigurations).WithRequired(e => e.EntityConfiguration).HasForeignKey(e => e.EntityConfigurationId).WillCascadeOnDelete();
        }
    }
}
