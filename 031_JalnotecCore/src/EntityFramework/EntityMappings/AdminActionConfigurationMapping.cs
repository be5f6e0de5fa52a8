/*
 * Sets how Entity Framework maps AdminActionConfiguration. Each ActionPermission must point to one
 * configuration through AdminActionConfigurationId, and deleting a configuration also deletes its
 * permissions.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class AdminActionConfigurationMapping : EntityBaseTypeConfiguration<AdminActionConfiguration>
    {
        public AdminActionConfigurationMapping()
        {
            HasMany(e => e.ActionPermissions)
                .WithRequired(e => e.AdminActionConfiguration)
                .HasForeignKey(e => e.AdminActionConfigurationId).WillCascadeOnDelete(true);
        }
    }
}
