/*
 * Identifies one product line of one brand. GetBrandProductLineMapper reads both ids and parses
 * Expand.
 */
namespace Jalnotec.Brands.WebApi.V1.ApiModels
{
    using System;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;

    public class BrandProductLineParameter : BaseParameter
    {
        public Guid BrandId { get; set; }

        public Guid ProductLineId { get; set; }

        public string Expand { get; set; }
    }
}
