/*
 * Runs the replacement check on the search criteria before the product search. On a non-success
 * code, it returns the check's result copied onto the search result. Otherwise it overwrites the
 * criteria on the shared parameter, so later pipes search with the replacement text.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Plugins.Pipelines;
using IUnitOfWork = Jalnotec.Core.Interfaces.Data.IUnitOfWork;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PerformProductSearch
{
    public sealed class CheckForReplacement : IPipe<PerformProductSearchParameter, PerformProductSearchResult>
    {
        private readonly ICatalogPipeline catalogPipeline;

        public CheckForReplacement(ICatalogPipeline catalogPipeline)
        {
            this.catalogPipeline = catalogPipeline;
        }

        public int Order => 100;

        public PerformProductSearchResult Execute(IUnitOfWork unitOfWork, PerformProductSearchParameter parameter, PerformProductSearchResult result)
        {
            // The check gets its own parameter object. The shared criteria change only after a
            // success code, so on failure the text the caller supplied is left as is.
            var checkForReplacementResult = this.catalogPipeline.CheckForReplacement(new CheckForReplacementParameter(parameter.ProductSearchParameter.SearchCriteria));
            if (checkForReplacementResult.ResultCode != Core.Services.ResultCode.Success)
                return Core.Plugins.Pipelines.PipelineHelper.CopyResult<Results.PerformProductSearchResult, Results.CheckForReplacementResult>(result, checkForReplacementResult);
            // Mutates the shared parameter, so every pipe that reads ProductSearchParameter
            // afterwards, including the search itself, sees the replacement.
            parameter.ProductSearchParameter.SearchCriteria = checkForReplacementResult.SearchCriteria;
            return result;
        }
    }
}
