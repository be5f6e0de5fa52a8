/*
 * Adds a brand id to the inherited product collection query parameters.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    public class BrandCategoryProductsCollectionParameter : ProductCollectionParameter
    {
        public Guid BrandId { get; set; }
    }
}
