/*
 * Sets the result window of the main product search: the requested page normally, or a window from
 * the first hit sized by the price-sort maximum when sorting by price without list prices.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ApplyPaging : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2600;

        public RunProductSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductSearchParameter parameter,
            RunProductSearchResult result)
        {
            // StartRow and PageSize may already have been shifted by
            // ProcessSponsoredSearchResponse; for example StartRow 20 and PageSize 10 give From
            // 20, Size 10.
            if (!result.IsSortingByPrice || result.UsingListPrice)
            {
                result.SearchDescriptor = result.SearchDescriptor.From(result.StartRow).Size(result.PageSize);
            }
            else
            {
                result.SearchDescriptor = result.SearchDescriptor.From(0).Size(result.CatalogGeneralSettings.PriceSortMaximum);
            }

            return result;
        }
    }
}
