/*
 * Maps ProductRelatedProduct so that every row requires a related product, joined through
 * RelatedProductId, with no inverse collection named in this configuration.
 */
using Jalnotec.Data.Entities;
using Jalnotec.Data.Providers.EntityFramework.EntityMappings;

namespace Jalnotec.Core.EntityFramework.EntityMappings
{
    public sealed class ProductRelatedProductMapping : EntityBaseTypeConfiguration<ProductRelatedProduct>
    {
        public ProductRelatedProductMapping()
        {
            this.HasRequired(e => e.RelatedProduct).WithMany().HasForeignKey(e => e.RelatedProductId);
        }
    }
}
