/*
 * Request parameter for one brand by id, with flags for top sellers, HTML content and custom
 * properties.
 */
namespace Jalnotec.Brands.Services.Parameters
{
    using System;
    using Jalnotec.Core.Services;

    public class GetBrandParameter : ParameterBase
    {
        public Guid BrandId { get; set; }

        public bool GetTopSellers { get; set; }

        public bool GetHtmlContent { get; set; }

        public bool GetCustomProperties { get; set; }
    }
}
