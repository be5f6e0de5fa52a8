/*
 * Identifies one brand to fetch, with optional expansion text.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;

    public class BrandParameter : BaseParameter
    {
        public Guid BrandId { get; set; }

        public string Expand { get; set; }
    }
}
