/*
 * Reuses the catalog's product collection parameter and adds a single brand id.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;

    using Jalnotec.Catalog.WebApi.V1.ApiModels;

    public class BrandCategoryProductsCollectionParameter : ProductCollectionParameter
    {
        public Guid BrandId { get; set; }
    }
}
