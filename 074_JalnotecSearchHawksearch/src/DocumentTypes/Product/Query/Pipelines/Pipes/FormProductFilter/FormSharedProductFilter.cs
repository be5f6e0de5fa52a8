/*
 * Builds the shared product filter from inside the Hawksearch filter pipeline. It copies the site
 * context, the search request and both flags into a FormProductFilterParameter, then calls the
 * shared product search pipeline. It checks the outcome and stores the whole filter result on the
 * Hawksearch result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    public sealed class FormSharedProductFilter : IPipe<FormHawksearchProductFilterParameter, FormHawksearchProductFilterResult>
    {
        private readonly IProductSearchPipeline productSearchPipeline;

        public FormSharedProductFilter(IProductSearchPipeline productSearchPipeline)
        {
            this.productSearchPipeline = productSearchPipeline;
        }

        public int Order { get; } = 200;

        public FormHawksearchProductFilterResult Execute(
            IUnitOfWork unitOfWork,
            FormHawksearchProductFilterParameter parameter,
            FormHawksearchProductFilterResult result)
        {
            // Hands on the query builder already placed on the result, which
            // InitializeHawksearchSearchProperties sets at Order 100, lower than this pipe's 200.
            // Without it, the shared filter pipes would have no builder to make their queries.
            FormProductFilterResult productFilter = this.productSearchPipeline.FormProductFilter(new FormProductFilterParameter(parameter.SiteContext, parameter.ProductSearchParameter) { SearchQueryBuilder = result.SearchQueryBuilder, FormRestrictionGroupFilter = parameter.FormRestrictionGroupFilter, IncludeProductsWithoutCategory = parameter.IncludeProductsWithoutCategory });
            PipelineHelper.VerifyResults(productFilter);
            result.FormProductFilterResult = productFilter;
            return result;
        }
    }
}
