/*
 * Input for the pipeline that builds one brand category result. It carries the brand, the category
 * as an ICategory, an optional preloaded BrandCategoryImage, the language and the content flags.
 */
namespace Jalnotec.Brands.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;

    public class CreateGetBrandCategoryResultParameter : PipeParameterBase
    {
        public Language Language { get; set; }

        public Brand Brand { get; set; }

        public ICategory Category { get; set; }

        public BrandCategoryImage BrandCategoryImage { get; set; }

        public bool GetHtmlContent { get; set; }

        public bool GetCustomProperties { get; set; }
    }
}
