/*
 * Maps CategoryPersonaExtended, but its empty constructor adds no configuration beyond whatever
 * the base type applies.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CategoryPersonaExtendedMapping : EntityBaseTypeConfiguration<CategoryPersonaExtended>
    {
        public CategoryPersonaExtendedMapping()
        {
        }
    }
}
