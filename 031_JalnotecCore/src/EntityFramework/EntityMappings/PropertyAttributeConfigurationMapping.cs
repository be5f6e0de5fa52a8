/*
 * Declares the PropertyAttributeConfiguration mapping with no rules of its own, because its parent
 * link is set in PropertyConfigurationMapping.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class PropertyAttributeConfigurationMapping : EntityBaseTypeConfiguration<PropertyAttributeConfiguration>
    {
        public PropertyAttributeConfigurationMapping()
        {
        }
    }
}
