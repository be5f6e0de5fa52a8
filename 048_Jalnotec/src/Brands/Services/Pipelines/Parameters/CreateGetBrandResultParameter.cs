/*
 * Input for the pipeline that builds one brand result: the brand, the language, content flags, top
 * seller products and extra custom properties.
 */
namespace Jalnotec.Brands.Services.Pipelines.Parameters
{
    using System.Collections.Generic;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class CreateGetBrandResultParameter : PipeParameterBase
    {
        public Language Language { get; set; }

        public Brand Brand { get; set; }

        public bool GetHtmlContent { get; set; }

        public bool GetCustomProperties { get; set; }

        public bool GetTopSellers { get; set; }

        public IList<ProductDto> TopSellerProducts { get; set; }

        /// <summary>
        /// Starts empty, so the Where filter in CopyCustomPropertiesToResult still works when no
        /// extra properties are given.
        /// </summary>
        public IList<CustomProperty> CustomProperties { get; set; } = new List<CustomProperty>();
    }
}
