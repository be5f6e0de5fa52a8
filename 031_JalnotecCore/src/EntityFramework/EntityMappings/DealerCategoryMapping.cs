/*
 * Maps DealerCategory with the base configuration only; the constructor is empty.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class DealerCategoryMapping : EntityBaseTypeConfiguration<DealerCategory>
    {
        public DealerCategoryMapping()
        {
        }
    }
}
