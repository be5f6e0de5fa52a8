/*
 * Input for the pipeline that builds one brand product line result. It carries the brand, the
 * product line entity, the language and the custom-property flag.
 */
namespace Jalnotec.Brands.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class CreateGetBrandProductLineResultParameter : PipeParameterBase
    {
        public Language Language { get; set; }

        public Brand Brand { get; set; }

        public ProductLine ProductLine { get; set; }

        public bool GetCustomProperties { get; set; }
    }
}
