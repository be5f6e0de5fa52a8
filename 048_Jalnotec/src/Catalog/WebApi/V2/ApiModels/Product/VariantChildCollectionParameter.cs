/*
 * Query parameters for paging a product's variant children, with an optional category id.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;

    public class VariantChildCollectionParameter : ProductPagingParameterBase
    {
        public Guid ProductId { get; set; }

        public Guid? CategoryId { get; set; }
    }
}
