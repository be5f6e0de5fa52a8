/*
 * Registers AdminActionPermission through the shared base configuration. Its link to
 * AdminActionConfiguration is set up in that entity's own mapping.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class AdminActionPermissionMapping : EntityBaseTypeConfiguration<AdminActionPermission>
    {
        public AdminActionPermissionMapping()
        {
        }
    }
}
