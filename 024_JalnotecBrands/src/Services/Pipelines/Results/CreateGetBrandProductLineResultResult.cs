/*
 * Carries the product line result that the Order 100 pipe creates and the later pipes fill in.
 */
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Brands.Services.Pipelines.Results
{
    public class CreateGetBrandProductLineResultResult : PipeResultBase
    {
        public GetBrandProductLineResult GetBrandProductLineResult { get; set; }
    }
}
