/*
 * Carries the brand category result object through the brand category pipeline's pipes.
 */
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Brands.Services.Pipelines.Results
{
    public class CreateGetBrandCategoryResultResult : PipeResultBase
    {
        public GetBrandCategoryResult GetBrandCategoryResult { get; set; }
    }
}
