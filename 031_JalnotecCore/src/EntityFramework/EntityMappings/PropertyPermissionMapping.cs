/*
 * Sets no rules for PropertyPermission here, because its required parent and cascade delete come
 * from PropertyConfigurationMapping.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class PropertyPermissionMapping : EntityBaseTypeConfiguration<PropertyPermission>
    {
        public PropertyPermissionMapping()
        {
        }
    }
}
