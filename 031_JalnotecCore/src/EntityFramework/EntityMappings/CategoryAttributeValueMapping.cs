/*
 * Registers CategoryAttributeValue with the shared base entity configuration and adds no mapping
 * rules of its own.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CategoryAttributeValueMapping : EntityBaseTypeConfiguration<CategoryAttributeValue>
    {
        public CategoryAttributeValueMapping()
        {
        }
    }
}
