/*
 * Maps PropertyConfiguration as the owner of its permissions and attribute configurations. Each
 * child row must reference it through PropertyConfigurationId, and deleting the configuration
 * deletes those children too.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class PropertyConfigurationMapping : EntityBaseTypeConfiguration<PropertyConfiguration>
    {
        public PropertyConfigurationMapping()
        {
            this.HasMany(e => e.PropertyPermissions).WithRequired(e => e.PropertyConfiguration).HasForeignKey(e => e.PropertyConfigurationId).WillCascadeOnDelete();
            this.HasMany(e => e.PropertyAttributeConfigurations).WithRequired(e => e.PropertyConfiguration).HasForeignKey(e => e.PropertyConfigurationId).WillCascadeOnDelete();
        }
    }
}
