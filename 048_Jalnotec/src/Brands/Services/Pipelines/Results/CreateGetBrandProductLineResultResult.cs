/*
 * Pipeline result holder; GetBrandProductLineResult stays null until a pipe assigns it.
 */
namespace Jalnotec.Brands.Services.Pipelines.Results
{
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Plugins.Pipelines;

    public class CreateGetBrandProductLineResultResult : PipeResultBase
    {
        public GetBrandProductLineResult GetBrandProductLineResult { get; set; }
    }
}
