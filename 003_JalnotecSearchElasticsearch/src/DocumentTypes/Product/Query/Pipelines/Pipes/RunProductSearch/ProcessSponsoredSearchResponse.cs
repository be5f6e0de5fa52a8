/*
 * Places the sponsored hits from PerformSponsoredSearch ahead of the regular results and adjusts
 * paging, so regular products are neither repeated nor skipped across pages.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessSponsoredSearchResponse : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2400;

        public RunProductSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductSearchParameter parameter,
            RunProductSearchResult result)
        {
            // A null response means the sponsored search was skipped, so the exclusion filter and
            // paging stay untouched.
            if (result.SponsoredSearchResponse == null)
            {
                return result;
            }

            List<string> sponsoredDocumentIds = result.SponsoredSearchResponse.Documents.Select(o => o.Id).ToList();
            
            // A negated ids query over the sponsored documents; ApplyQueryAndFilter adds it to the
            // main filter so these products are left out of the regular hits.
            result.ExcludeSponsoredProductsFilter =
                !new QueryContainerDescriptor<ElasticsearchProduct>().Ids(
                    p => p.Types(typeof(ElasticsearchProduct)).Values(sponsoredDocumentIds));

            result.ProductSearchResult.Count = result.SponsoredSearchResponse.Hits.Count;

            // On the first page sponsored products take slots from the page, and later pages shift
            // back by the same amount. Example: PageSize 20 with 3 sponsored hits leaves 17
            // regular products on page one, so page two's StartRow of 20 becomes 17.
            if (result.StartRow == 0)
            {
                result.ProductSearchResult.Products.AddRange(
                    result.SponsoredSearchResponse.Hits.Select(
                        o => o.Source.ToProductSearchResultDto(parameter.SiteContext, o.Score, true)));

                result.PageSize = result.PageSize - result.SponsoredSearchResponse.Hits.Count;
            }
            else
            {
                result.StartRow -= result.SponsoredSearchResponse.Hits.Count;
            }

            return result;
        }
    }
}
