/*
 * Builds the attribute facets of a product search from two aggregation sets, one over the filtered
 * results ("filters") and one over all attributes ("allAttributesFilters"). Each set becomes
 * tuples of value key and hit count, summed with child-product counts when nested document
 * interaction is enabled, and the facet processor turns them into facet DTOs. When both sets are
 * present they are merged, so facets keep the structure of the unfiltered set but show counts from
 * the filtered one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class ProcessAttributeValueAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 2100;

        public RunProductSearchResult Execute(
            IUnitOfWork unitOfWork,
            RunProductSearchParameter parameter,
            RunProductSearchResult result)
        {
            var selectedAttributeValueIds = parameter.ProductSearchParameter.AttributeValueIds ?? new List<string>();
            List<AttributeTypeFacetDto> filteredAttributeTypes = GetFilteredAttributeTypes(parameter, result, "filters", "childProductsFilters");
            List<AttributeTypeFacetDto> allAttributeTypes = GetFilteredAttributeTypes(parameter, result, "allAttributesFilters", "allAttributesFiltersChildProducts");
            
            // Without the unfiltered aggregation the filtered facets are used as they are.
            if (allAttributeTypes.Count == 0)
            {
                result.ProductSearchResult.AttributeTypeDtos = filteredAttributeTypes;
                return result;
            }

            List<AttributeTypeFacetDto> attributeTypes = MergeAttributeAggregations(filteredAttributeTypes, allAttributeTypes, selectedAttributeValueIds);
            result.ProductSearchResult.AttributeTypeDtos = attributeTypes;
            return result;
        }

        /// <summary>
        /// Returns the unfiltered type objects changed in place: their value counts are overwritten
        /// and zero-count values removed. Types follow the order of the filtered list, and a type
        /// missing from the unfiltered list is dropped.
        /// </summary>
        internal static List<AttributeTypeFacetDto> MergeAttributeAggregations(List<AttributeTypeFacetDto> filteredAttributeTypes, List<AttributeTypeFacetDto> allAttributeTypes, ICollection<string> selectedAttributeValueIds)
        {
            var mergedAttributeTypes = new List<AttributeTypeFacetDto>();
            // True only when exactly one filtered attribute type contains a selected value; ids
            // are compared as strings.
            var hasSingleSelectedAttributeValue = filteredAttributeTypes.Count(o => o.AttributeValueFacets.Select(p => p.AttributeValueId.ToString()).Any(selectedAttributeValueIds.Contains)) == 1;

            foreach (AttributeTypeFacetDto filteredAttributeType in filteredAttributeTypes)
            {
                AttributeTypeFacetDto foundAttributeType = allAttributeTypes.FirstOrDefault(o => o.AttributeTypeId == filteredAttributeType.AttributeTypeId);
                if (foundAttributeType == null)
                {
                    continue;
                }

                mergedAttributeTypes.Add(foundAttributeType);

                var allAttributeValues = foundAttributeType.AttributeValueFacets.Any(o => selectedAttributeValueIds.Contains(o.AttributeValueId.ToString()));

                // Iterating over a copy lets values be removed from the facet list inside the
                // loop.
                foreach (var allAttributeValueFacet in foundAttributeType.AttributeValueFacets.ToList())
                {
                    var foundAttributeValue = filteredAttributeType.AttributeValueFacets.FirstOrDefault(o => o.AttributeValueId == allAttributeValueFacet.AttributeValueId);

                    if (foundAttributeValue != null)
                    {
                        allAttributeValueFacet.Count = foundAttributeValue.Count;
                    }
                    else
                    {
                        // A value absent from the filtered results keeps its unfiltered count only
                        // when a single type has a selection and this type holds a selected value.
                        // Example: with Color value 7 selected, filtered Color has 7 (12) and
                        // unfiltered Color has 7 (30) and 9 (18); 7 becomes 12 and 9 stays 18. If
                        // a value of another type were also selected, 9 would become 0 and be
                        // removed.
                        allAttributeValueFacet.Count = hasSingleSelectedAttributeValue && allAttributeValues ? allAttributeValueFacet.Count : 0;
                    }

                    if (allAttributeValueFacet.Count == 0)
                    {
                        foundAttributeType.AttributeValueFacets.Remove(allAttributeValueFacet);
                    }
                }
            }

            return mergedAttributeTypes;
        }

        private static List<AttributeTypeFacetDto> GetFilteredAttributeTypes(
            RunProductSearchParameter parameter,
            RunProductSearchResult result,
            string attributeAggregationKey,
            string attributeAggregationKeyChildProducts)
        {
            bool notHasSearchCriteria = parameter.ProductSearchParameter.SearchCriteria.IsBlank();

            List<Tuple<string, long>> attributeValueTuples;

            if (!result.SearchGeneralSettings.NestedDocumentsInteractionEnabled)
            {
                attributeValueTuples = result.AggregationSearchResponse?.Aggs?.ToHitsTuples(attributeAggregationKey);
            }
            else
            {
                List<Tuple<string, long>> attributeValueTuples1 = result.AggregationSearchResponse?.Aggs?.ToHitsTuples(attributeAggregationKey);
                List<Tuple<string, long>> attributeValueTuples2 = result.AggregationSearchResponse?.Aggs?.ToReverseNestedHitsTuples(attributeAggregationKeyChildProducts, "productCount");

                // Parent and reverse-nested child tuples are combined with null lists skipped and
                // counts for the same key summed, e.g. ("a", 3) and ("a", 2) give ("a", 5); only
                // the first MaximumAttributeFacets keys are kept, and this branch never yields
                // null.
                attributeValueTuples = new List<List<Tuple<string, long>>> { attributeValueTuples1, attributeValueTuples2 }
                    .Where(o => o != null)
                    .SelectMany(x => x)
                    .GroupBy(c => c.Item1, c => c, (key, group) => new Tuple<string, long>(key, group.Aggregate(0L, (i, j) => i + j.Item2)))
                    .Take(result.SearchGeneralSettings.MaximumAttributeFacets)
                    .ToList();
            }

            // A null tuple list, which comes from a missing response or aggregation set, gives an
            // empty facet list.
            return attributeValueTuples == null
                ? new List<AttributeTypeFacetDto>()
                : result.ProductSearchFacetProcessor.ProcessAttributeTypeFacets(
                    attributeValueTuples,
                    parameter.ProductSearchParameter.CategoryId,
                    notHasSearchCriteria);
        }
    }
}
