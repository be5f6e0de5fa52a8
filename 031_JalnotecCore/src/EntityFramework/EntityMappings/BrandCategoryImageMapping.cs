/*
 * Makes Brand, Category and Website mandatory for each BrandCategoryImage. Each required link is
 * declared without naming an inverse collection.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class BrandCategoryImageMapping : EntityBaseTypeConfiguration<BrandCategoryImage>
    {
        public BrandCategoryImageMapping()
        {
            HasRequired(e => e.Brand);
            HasRequired(e => e.Category);
            HasRequired(e => e.Website);
        }
    }
}
