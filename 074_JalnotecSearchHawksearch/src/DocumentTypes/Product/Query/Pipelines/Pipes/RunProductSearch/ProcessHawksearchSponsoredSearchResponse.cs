/*
 * Adjusts product search paging for sponsored hits: the first page grows by their count, and later
 * pages start that many rows further on.
 */
namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class ProcessHawksearchSponsoredSearchResponse : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order
        {
            get { return 3401; }
        }

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            /**
             * Modify the start row and page size to account for the sponsored items.
             */
            if (result.SponsoredSearchResponse == null || result.SponsoredSearchResponse.Hits == null)
            {
                // Without a sponsored hits list there is nothing to adjust, so paging stays as it
                // was.
                return result;
            }

            // A start row of 0 marks the first page.
            if (result.StartRow == 0)
            {
                // For example, a page size of 20 with 3 sponsored hits becomes 23.
                result.PageSize += result.SponsoredSearchResponse.Hits.Count;
            }
            else
            {
                // For example, a start row of 40 with 3 sponsored hits becomes 43.
                result.StartRow += result.SponsoredSearchResponse.Hits.Count;
            }

            return result;
        }
    }
}
