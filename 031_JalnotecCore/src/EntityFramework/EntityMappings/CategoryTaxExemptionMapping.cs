/*
 * Maps CategoryTaxExemption, and its constructor is empty, so it adds no configuration beyond the
 * base type's.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class CategoryTaxExemptionMapping : EntityBaseTypeConfiguration<CategoryTaxExemption>
    {
        public CategoryTaxExemptionMapping()
        {
        }
    }
}
