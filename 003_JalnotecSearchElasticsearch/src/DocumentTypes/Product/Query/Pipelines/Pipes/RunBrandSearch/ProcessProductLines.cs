/*
 * Runs after SortAndLimitBrands, at order 1400. It keeps a result's product line only when product
 * lines are enabled and the line name contains a word of the search text. It then removes the
 * duplicates this creates and cuts the list to MaximumNumber.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunBrandSearch
{
    public sealed class ProcessProductLines : IPipe<RunBrandSearchParameter, RunBrandSearchResult>
    {
        public int Order => 1400;

        public RunBrandSearchResult Execute(IUnitOfWork unitOfWork, RunBrandSearchParameter parameter, RunBrandSearchResult result)
        {
            // Skips when there is no criteria, no brand list, or when no result has a product line
            // name.
            if (parameter.Criteria == null || result.BrandSearchResult?.Brands == null || result.BrandSearchResult.Brands.All(o => string.IsNullOrEmpty(o.ProductLineName)))
            {
                return result;
            }

            // Criteria "acme pro" gives the words "acme" and "pro", and a line name containing
            // either word keeps its product line.
            var words = parameter.Criteria.Trim().Split(' ');
            foreach (var brandResult in result.BrandSearchResult.Brands)
            {
                // With product lines disabled, every result loses its product line data.
                if (!(parameter.ProductLinesEnabled && words.Any(o => brandResult.ProductLineName.ContainsIgnoreCase(o))))
                {
                    brandResult.ProductLineId = null;
                    brandResult.ProductLineName = null;
                    brandResult.ProductLineUrlSegment = null;
                }
            }

            // Results that now share both brand Id and ProductLineId, which may be null, collapse
            // into their first occurrence, so the earlier score order decides which one survives.
            result.BrandSearchResult.Brands = result.BrandSearchResult.Brands.GroupBy(o => new { o.Id, o.ProductLineId }).Select(o => o.First()).Take(parameter.MaximumNumber).ToList();

            return result;
        }
    }
}
