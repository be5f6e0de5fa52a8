/*
 * Pipeline result holder; GetBrandCategoryResult stays null until a pipe assigns it.
 */
namespace Jalnotec.Brands.Services.Pipelines.Results
{
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Plugins.Pipelines;

    public class CreateGetBrandCategoryResultResult : PipeResultBase
    {
        public GetBrandCategoryResult GetBrandCategoryResult { get; set; }
    }
}
