/*
 * Maps CategoryRelatedProduct, and the empty constructor adds no settings of its own beyond what
 * the base type applies.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CategoryRelatedProductMapping : EntityBaseTypeConfiguration<CategoryRelatedProduct>
    {
        public CategoryRelatedProductMapping()
        {
        }
    }
}
