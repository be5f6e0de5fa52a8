/*
 * Adds no rules for ProductTopSeller and, unlike its sealed siblings, can be subclassed to add
 * some.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public class ProductTopSellerMapping : EntityBaseTypeConfiguration<ProductTopSeller>
    {
        public ProductTopSellerMapping()
        {
        }
    }
}
