/*
 * Builds the product filter set for a search by passing the site context and search parameters to
 * the product search pipeline's FormProductFilter. The result is stored on
 * FormProductFilterResult, which the category, brand and product line aggregation pipes (Orders
 * 1400 to 1600) read.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    /// <summary>
    /// Forms the productFilterResult
    /// </summary>
    [DependencyName("Form Product Filter")]
    public sealed class FormProductFilter : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
    {
        private IProductSearchPipeline _productSearchPipeline;

        public FormProductFilter(IProductSearchPipeline productSearchPipeline)
        {
            this._productSearchPipeline = productSearchPipeline;
        }

        public int Order => 1300;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // The shared SearchQueryBuilder is passed along so the filters come from the same
            // builder as the other queries; a null ProductSearchParameter makes
            // IncludeProductsWithoutCategory false.
            result.FormProductFilterResult = this._productSearchPipeline.FormProductFilter(
                new FormProductFilterParameter(parameter.SiteContext, parameter.ProductSearchParameter)
                {
                    SearchQueryBuilder = result.SearchQueryBuilder,
                    IncludeProductsWithoutCategory = parameter.ProductSearchParameter?.IncludeProductsWithoutCategory ?? false,
                });

            return result;
        }
    }
}
