/*
 * Paging parameters plus the product whose also-purchased list is requested.
 */
namespace Jalnotec.Catalog.WebApi.V2.ApiModels.Product
{
    using System;

    public class AlsoPurchasedCollectionParameter : ProductPagingParameterBase
    {
        public Guid ProductId { get; set; }
    }
}
