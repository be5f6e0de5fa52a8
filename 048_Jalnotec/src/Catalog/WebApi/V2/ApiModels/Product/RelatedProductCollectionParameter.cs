/*
 * Adds a product id, which is Guid.Empty when omitted, and a relationship string to the shared
 * paging options.
 */
using System;

namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    public class RelatedProductCollectionParameter : ProductPagingParameterBase
    {
        public Guid ProductId { get; set; }

        public string Relationship { get; set; }
    }
}
