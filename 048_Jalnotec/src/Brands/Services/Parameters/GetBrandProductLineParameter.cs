/*
 * Request parameter for one product line of one brand. Both ids are non-nullable Guids, and a flag
 * asks for custom properties.
 */
namespace Jalnotec.Brands.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetBrandProductLineParameter : ParameterBase
    {
        public Guid BrandId { get; set; }

        public Guid ProductLineId { get; set; }

        public bool GetCustomProperties { get; set; }
    }
}
