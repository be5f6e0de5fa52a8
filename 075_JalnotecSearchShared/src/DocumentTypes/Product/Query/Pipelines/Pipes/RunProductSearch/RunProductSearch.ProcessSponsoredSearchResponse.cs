/*
 * Turns the sponsored search response into output and a filter for later pipes. The sponsored hits
 * are mapped and added to the product list, and their count is recorded. A negated ProductId
 * filter is built so ApplyQueryAndFilter, Order 3500, can keep the same products out of the main
 * search.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using System.Collections.Generic;
    using Core.Plugins.Search.Dtos;

    public sealed class ProcessSponsoredSearchResponse : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 3400;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // This covers a skipped or failed sponsored search as well as a response without hits;
            // in each case nothing is added and no exclusion filter is set.
            if (result.SponsoredSearchResponse is not { Hits: not null })
            {
                return result;
            }

            var sponsoredProductIds = result.SponsoredSearchResponse
                .Documents?
                .Select(o => o.ProductId.ToString())
                .ToList() ?? new List<string>();

            if (sponsoredProductIds.Any() == false)
            {
                return result;
            }

            // The `not: true` argument makes this an exclusion filter. ApplyQueryAndFilter ANDs it
            // with the form filter, so products already shown as sponsored do not appear again in
            // the main results.
            result.ExcludeSponsoredProductsFilter = result.SearchQueryBuilder.MakeFieldMultivalueQuery(
                "ProductId".ToCamelCase(),
                sponsoredProductIds,
                not: true);

            // The IDs come from Documents and the added products from Hits. Each hit's Score is
            // passed to the mapper, along with a true flag that the organic results are not given
            // here.
            result.ProductSearchResult.Products.AddRange(result.SponsoredSearchResponse.Hits.Select(o =>
                result.SearchProductMapper.ToProductSearchResultDto(o.Source, parameter.SiteContext, o.Score, true)));

            // Records the number of hits, not the number of IDs collected above, though both come
            // from the same response.
            result.SponsoredSearchResultsCount = result.SponsoredSearchResponse.Hits.Count;

            return result;
        }
    }
}
