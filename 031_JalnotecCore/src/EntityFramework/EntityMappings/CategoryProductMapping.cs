/*
 * Maps CategoryProduct without extra configuration, because the constructor body is empty and only
 * the base type applies settings.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CategoryProductMapping : EntityBaseTypeConfiguration<CategoryProduct>
    {
        public CategoryProductMapping()
        {
        }
    }
}
