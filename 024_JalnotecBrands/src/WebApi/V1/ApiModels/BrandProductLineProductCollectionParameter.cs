/*
 * Product collection query narrowed to one brand and one product line.
 * GetBrandProductLineProductCollectionMapper appends both ids to the service parameter's filter
 * lists.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    public class BrandProductLineProductCollectionParameter : ProductCollectionParameter
    {
        public Guid BrandId { get; set; }

        public Guid ProductLineId { get; set; }
    }
}
