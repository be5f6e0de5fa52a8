/*
 * Translates the brand, product-line, manufacturer and image options of the facet search parameter
 * into a list of Elasticsearch filters. It stores that list as AllFilters, and CombineFilters
 * later joins the entries with AND. Each option that is set adds one entry, and options that are
 * not set add nothing. When nothing is set the list is empty, which CombineFilters treats as
 * having no extra filters.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;
using ElasticsearchQueryContainerDescriptor = Nest.QueryContainerDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;
using ElasticsearchAggregationContainerDescriptor = Nest.AggregationContainerDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;
using ElasticsearchSearchDescriptor = Nest.SearchDescriptor<Jalnotec.Search.Elasticsearch.DocumentTypes.Product.ElasticsearchProduct>;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    public sealed class FormBrandFilters : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order
        {
            get { return 400; }
        }

        public RunProductFacetSearchResult Execute(IUnitOfWork unitOfWork, RunProductFacetSearchParameter parameter, RunProductFacetSearchResult result)
        {
            // Built fresh on every call, so filters from an earlier execution never carry over.
            var filters = new List<QueryContainer>();

            // A single BrandId and a BrandIds list can both be set. Both filters are then added,
            // and the AND in CombineFilters means a product must satisfy both.
            if (parameter.ProductFacetSearchParameter.BrandId != null)
            {
                filters.Add(result.ElasticsearchQueryBuilder.MakeFieldQuery("BrandId".ToCamelCase(), parameter.ProductFacetSearchParameter.BrandId.ToString()));
            }

            // Each id becomes its own field query, and the queries are joined with OR, so a
            // product matching any listed brand passes. An empty list adds nothing.
            if (parameter.ProductFacetSearchParameter.BrandIds != null && parameter.ProductFacetSearchParameter.BrandIds.Any())
            {
                var brandIdQueries =
                    parameter.ProductFacetSearchParameter.BrandIds.Select(brandId =>
                        result.ElasticsearchQueryBuilder.MakeFieldQuery(
                            "BrandId".ToCamelCase(),
                            brandId.ToString()))
                        .ToList();

                filters.Add(result.ElasticsearchQueryBuilder.MakeBooleanQuery(brandIdQueries, Operation.Or));
            }

            // Field names go through ToCamelCase to match the camel-cased property names of the
            // indexed product.
            if (parameter.ProductFacetSearchParameter.ProductLineId != null)
            {
                filters.Add(result.ElasticsearchQueryBuilder.MakeFieldQuery("ProductLineId".ToCamelCase(), parameter.ProductFacetSearchParameter.ProductLineId.ToString()));
            }

            // Featured only: requires ProductLineIsFeatured to be true.
            if (parameter.ProductFacetSearchParameter.GetFeaturedProductLine && !parameter.ProductFacetSearchParameter.GetSponsoredProductLine)
            {
                filters.Add(result.ElasticsearchQueryBuilder.MakeTermQuery("ProductLineIsFeatured".ToCamelCase(), true));
            }

            // Sponsored only: requires ProductLineIsSponsored to be true.
            if (parameter.ProductFacetSearchParameter.GetSponsoredProductLine && !parameter.ProductFacetSearchParameter.GetFeaturedProductLine)
            {
                filters.Add(result.ElasticsearchQueryBuilder.MakeTermQuery("ProductLineIsSponsored".ToCamelCase(), true));
            }

            // With both flags set, a product line qualifies if it is featured or sponsored. With
            // neither set, none of these three branches adds a filter.
            if (parameter.ProductFacetSearchParameter.GetFeaturedProductLine && parameter.ProductFacetSearchParameter.GetSponsoredProductLine)
            {
                QueryBase productLineisFeaturedQuery = result.ElasticsearchQueryBuilder.MakeTermQuery("ProductLineIsFeatured".ToCamelCase(), true);
                QueryBase productLineisSponsoredQuery = result.ElasticsearchQueryBuilder.MakeTermQuery("ProductLineIsSponsored".ToCamelCase(), true);

                filters.Add(result.ElasticsearchQueryBuilder.MakeBooleanQuery(
                    new List<QueryContainer> { productLineisFeaturedQuery, productLineisSponsoredQuery },
                    Operation.Or));
            }

            // A null or empty Manufacturer adds no filter.
            if (string.IsNullOrEmpty(parameter.ProductFacetSearchParameter.Manufacturer) == false)
            {
                filters.Add(result.ElasticsearchQueryBuilder.MakeFieldQuery("BrandManufacturer".ToCamelCase(), parameter.ProductFacetSearchParameter.Manufacturer));
            }

            if (parameter.ProductFacetSearchParameter.GetSmallBrandImage)
            {
                // This field name is passed as written rather than through ToCamelCase.
                filters.Add(result.ElasticsearchQueryBuilder.MakeTermQuery("BrandLogoSmallImagePathExists", true));
            }

            // Replaces any previous AllFilters, and is an empty list rather than null when no
            // option is set.
            result.AllFilters = filters;

            return result;
        }
    }
}
