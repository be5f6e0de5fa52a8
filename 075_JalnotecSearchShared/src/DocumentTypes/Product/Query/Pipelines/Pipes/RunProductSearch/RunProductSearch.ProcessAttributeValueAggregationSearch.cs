/*
 * Builds the attribute facets shown with the search results from the aggregation response. It
 * reads two aggregation sets: one limited by the current filters and one over all attributes. Each
 * set can combine parent and child-product hits when nested document interaction is on. If the
 * all-attributes set is empty, the filtered facets are used as they are. Otherwise the two are
 * merged, so values of the selected attribute type can stay visible next to the selected one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using Core.Plugins.Search.Dtos;

    public sealed class ProcessAttributeValueAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 3100;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // A null AttributeValueIds list becomes empty, so the merge treats the search as
            // having no selection.
            var selectedAttributeValueIds = parameter.ProductSearchParameter.AttributeValueIds ?? new List<string>();

            var filteredAttributeTypes = GetFilteredAttributeTypes(
                parameter,
                result,
                "filters",
                "childProductsFilters");

            var allAttributeTypes = GetFilteredAttributeTypes(
                parameter,
                result,
                "allAttributesFilters",
                "allAttributesFiltersChildProducts");

            // An empty all-attributes set means there is nothing to merge, so the filtered facets,
            // possibly empty, become the output.
            if (allAttributeTypes.Count == 0)
            {
                result.ProductSearchResult.AttributeTypeDtos = filteredAttributeTypes;
                return result;
            }

            var mergedAttributeTypes = MergeAttributeAggregations(
                filteredAttributeTypes,
                allAttributeTypes,
                selectedAttributeValueIds);

            result.ProductSearchResult.AttributeTypeDtos = mergedAttributeTypes;

            return result;
        }

        /// <summary>
        /// Returns the all-attributes type objects, changed in place, in the order of the filtered
        /// types. Types missing from either list are dropped. Each value count comes from the
        /// filtered facet when that facet exists. A value absent from the filtered facet keeps its
        /// all-attributes count only in the case named below, and values left at 0 are removed. For
        /// example, say only Red is selected under Color, and the filtered Color has Red 10 while
        /// the full Color has Red 10 and Blue 7. Then Blue keeps 7. If a Size value were selected
        /// too, Blue would become 0 and be removed.
        /// </summary>
        internal static List<AttributeTypeFacetDto> MergeAttributeAggregations(
            List<AttributeTypeFacetDto> filteredAttributeTypes,
            List<AttributeTypeFacetDto> allAttributeTypes,
            ICollection<string> selectedAttributeValueIds)
        {
            var result = new List<AttributeTypeFacetDto>();

            // True only when exactly one filtered attribute type contains a selected value ID.
            // Zero or two or more such types make it false.
            var hasSingleSelectedAttributeValue = filteredAttributeTypes
                .Count(o => o.AttributeValueFacets.Select(p => p.AttributeValueId.ToString())
                .Any(selectedAttributeValueIds.Contains)) == 1;

            foreach (var filteredAttributeType in filteredAttributeTypes)
            {
                var allAttributeType = allAttributeTypes.FirstOrDefault(o => o.AttributeTypeId == filteredAttributeType.AttributeTypeId);

                if (allAttributeType is null)
                {
                    continue;
                }

                // The matched all-attributes object itself is added. The count changes and
                // removals below therefore also change the list the caller passed in.
                result.Add(allAttributeType);

                var selectedValueExistsInAllType = allAttributeType.AttributeValueFacets.Any(o => selectedAttributeValueIds.Contains(o.AttributeValueId.ToString()));

                // The loop runs over a copy from ToList, so removing facets from the real
                // collection during the loop is allowed.
                foreach (var allAttributeValueFacet in allAttributeType.AttributeValueFacets.ToList())
                {
                    var filteredAttributeValueFacet = filteredAttributeType.AttributeValueFacets
                        .FirstOrDefault(o => o.AttributeValueId == allAttributeValueFacet.AttributeValueId);

                    if (filteredAttributeValueFacet is not null)
                    {
                        allAttributeValueFacet.Count = filteredAttributeValueFacet.Count;
                    }
                    else
                    {
                        // Keep the count only when exactly one attribute type has selected values and this type holds one of them; otherwise set to 0
                        allAttributeValueFacet.Count = hasSingleSelectedAttributeValue && selectedValueExistsInAllType ?
                            allAttributeValueFacet.Count : 0;
                    }

                    // Remove if count is 0
                    if (allAttributeValueFacet.Count == 0)
                    {
                        allAttributeType.AttributeValueFacets.Remove(allAttributeValueFacet);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Turns one aggregation pair into attribute type facets through
        /// ProductSearchFacetProcessor. It passes the category ID and whether the search text is
        /// blank. Without nested interaction, only the parent aggregation is read, and its hits are
        /// not capped.
        /// </summary>
        private static List<AttributeTypeFacetDto> GetFilteredAttributeTypes(
            RunProductSearchParameter parameter,
            RunProductSearchResult result,
            string attributeAggregationKey,
            string attributeAggregationKeyChildProducts)
        {
            var searchCriteriaIsBlank = parameter.ProductSearchParameter.SearchCriteria.IsBlank();

            List<Tuple<string, long>> hits;
            if (!result.SearchGeneralSettings.NestedDocumentsInteractionEnabled)
            {
                hits = result.AggregationSearchResponse?.Aggregations?.AggregateToHitsTuples(attributeAggregationKey);
            }
            else
            {
                var hitsFromParentProducts = result.AggregationSearchResponse?.Aggregations?.AggregateToHitsTuples(attributeAggregationKey);
                var hitsFromChildProducts = result.AggregationSearchResponse?.Aggregations?.ToReverseNestedHitsTuples(attributeAggregationKeyChildProducts, "productCount");

                // The parent hits and the reverse-nested child hits ("productCount") are joined,
                // skipping whichever is null. Counts are summed per value key, so ("42", 3) and
                // ("42", 2) become ("42", 5). The list is then cut to MaximumAttributeFacets
                // entries, in order of first appearance. This path never yields null.
                hits = new[]
                {
                    hitsFromParentProducts,
                    hitsFromChildProducts,
                }
                .Where(o => o is not null)
                .SelectMany(x => x)
                .GroupBy(c => c.Item1)
                .Select(g => new Tuple<string, long>(
                    g.Key,
                    g.Aggregate(0L, (i, j) => i + j.Item2)))
                .Take(result.SearchGeneralSettings.MaximumAttributeFacets)
                .ToList();
            }

            // Reached only on the non-nested path, when the response, its aggregations or the key
            // is missing. It returns an empty list so the caller can compare counts.
            if (hits is null)
            {
                return new List<AttributeTypeFacetDto>();
            }

            return result.ProductSearchFacetProcessor.ProcessAttributeTypeFacets(
                hits,
                parameter.ProductSearchParameter.CategoryId,
                searchCriteriaIsBlank);
        }
    }
}
