/*
 * Translates the facet-search parameter's brand, product-line, manufacturer and image options into
 * a list of search filters stored in AllFilters. Each option that is set contributes one filter.
 * CombineFilters later ANDs them together with the form filter, so every contributed condition
 * must hold. An unset option adds nothing, which leaves the list empty when no option is given.
 */
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Shared.Model;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductFacetSearch
{
    using DocumentTypes.Product.Query.Pipelines.Parameters;
    using DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class FormBrandFilters : IPipe<RunProductFacetSearchParameter, RunProductFacetSearchResult>
    {
        public int Order => 400;

        public RunProductFacetSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductFacetSearchParameter parameter,
            RunProductFacetSearchResult result)
        {
            var filters = new List<SearchQuery>();

            // BrandId and BrandIds are independent: with both set, a document must match the
            // single id and also one id from the set.
            if (parameter.ProductFacetSearchParameter.BrandId.HasValue)
            {
                filters.Add(result.SearchQueryBuilder.MakeFieldQuery(
                    "BrandId".ToCamelCase(),
                    parameter.ProductFacetSearchParameter.BrandId.ToString()));
            }

            // Ids from the set are ORed, so {3, 7} becomes one filter matching brandId 3 or 7; a
            // null or empty set is skipped.
            if (parameter.ProductFacetSearchParameter.BrandIds?.Any() == true)
            {
                var brandQueries = parameter.ProductFacetSearchParameter.BrandIds
                    .Select(brandId => result.SearchQueryBuilder.MakeFieldQuery(
                        "BrandId".ToCamelCase(),
                        brandId.ToString()))
                    .ToList();

                filters.Add(result.SearchQueryBuilder.MakeBooleanQuery(brandQueries, Operation.Or));
            }

            // ProductLineId adds its own field filter, so it narrows any brand filters above
            // rather than replacing them.
            if (parameter.ProductFacetSearchParameter.ProductLineId.HasValue)
            {
                filters.Add(result.SearchQueryBuilder.MakeFieldQuery(
                    "ProductLineId".ToCamelCase(),
                    parameter.ProductFacetSearchParameter.ProductLineId.ToString()));
            }

            // The three featured/sponsored branches are mutually exclusive. One flag alone adds a
            // single true-valued term on its field, both flags add one OR of the two terms, and
            // neither flag adds nothing.
            if (parameter.ProductFacetSearchParameter.GetFeaturedProductLine && !parameter.ProductFacetSearchParameter.GetSponsoredProductLine)
            {
                // typeof(bool).Name passes the type name "Boolean" alongside the true value.
                filters.Add(result.SearchQueryBuilder.MakeTermQuery("ProductLineIsFeatured".ToCamelCase(), true, false, typeof(bool).Name));
            }

            if (parameter.ProductFacetSearchParameter.GetSponsoredProductLine && !parameter.ProductFacetSearchParameter.GetFeaturedProductLine)
            {
                filters.Add(result.SearchQueryBuilder.MakeTermQuery("ProductLineIsSponsored".ToCamelCase(), true, false, typeof(bool).Name));
            }

            if (parameter.ProductFacetSearchParameter.GetFeaturedProductLine && parameter.ProductFacetSearchParameter.GetSponsoredProductLine)
            {
                var featuredTerm = result.SearchQueryBuilder.MakeTermQuery("ProductLineIsFeatured".ToCamelCase(), true, false, typeof(bool).Name);
                var sponsoredTerm = result.SearchQueryBuilder.MakeTermQuery("ProductLineIsSponsored".ToCamelCase(), true, false, typeof(bool).Name);

                var terms = new List<SearchQuery>
                {
                    featuredTerm,
                    sponsoredTerm,
                };
                filters.Add(result.SearchQueryBuilder.MakeBooleanQuery(terms.ToList(), Operation.Or));
            }

            // Null and empty manufacturer strings add no filter.
            if (!string.IsNullOrEmpty(parameter.ProductFacetSearchParameter.Manufacturer))
            {
                filters.Add(result.SearchQueryBuilder.MakeFieldQuery("BrandManufacturer".ToCamelCase(), parameter.ProductFacetSearchParameter.Manufacturer));
            }

            if (parameter.ProductFacetSearchParameter.GetSmallBrandImage)
            {
                filters.Add(result.SearchQueryBuilder.MakeTermQuery("BrandLogoSmallImagePathExists", true, false, typeof(bool).Name));
            }

            // Replaces any earlier AllFilters with this freshly built list, which CombineFilters
            // then extends with the form filter.
            result.AllFilters = filters;

            return result;
        }
    }
}
