/*
 * Request parameter naming one category of one brand, with optional expand text.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;

    using Jalnotec.Core.WebApi;

    public class BrandCategoryParameter : BaseParameter
    {
        public Guid BrandId { get; set; }

        public Guid CategoryId { get; set; }

        public string Expand { get; set; }
    }
}
