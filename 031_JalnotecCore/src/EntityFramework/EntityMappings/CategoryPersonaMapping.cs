/*
 * Maps CategoryPersona, and its constructor adds nothing, so the mapping is left to the base type
 * and conventions.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CategoryPersonaMapping : EntityBaseTypeConfiguration<CategoryPersona>
    {
        public CategoryPersonaMapping()
        {
        }
    }
}
