/*
 * Builds the attribute facets for a product search from the aggregations on the search response.
 * Execute loads every attribute type with its values. GetFilteredAttributeTypes then matches each
 * aggregation to an attribute type and each bucket to one of that type's values, turning matches
 * into facet DTOs. A value is marked selected when its id was requested. The resulting list always
 * replaces ProductSearchResult.AttributeTypeDtos, even when it is empty.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.GoogleCloudRetailSearch.Extensions;
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearchShared
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Google Retail Search")]
    [DependencyOrder(500)]
    public sealed class ProcessAttributeValueAggregation : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        public int Order => 3100;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // A null selection is treated as an empty list, so no value is marked selected.
            var selectedAttributeValueIds = parameter.ProductSearchParameter.AttributeValueIds ?? new List<string>();
            var attributeTypes = unitOfWork.GetRepository<AttributeType>().GetTableAsNoTracking().Include(o => o.AttributeValues).ToList();
            var filteredAttributeTypes = GetFilteredAttributeTypes(parameter, result, attributeTypes, selectedAttributeValueIds);
            result.ProductSearchResult.AttributeTypeDtos = filteredAttributeTypes;
            return result;
        }

        private static List<AttributeTypeFacetDto> GetFilteredAttributeTypes(
           RunProductSearchParameter parameter, RunProductSearchResult result,
           List<AttributeType> attributeTypes, List<string> selectedAttributeValueIds)
        {
            var filteredAttributeTypes = new List<AttributeTypeFacetDto>();
            // With no response or no aggregations, the returned list is empty.
            if (result.AggregationSearchResponse?.Aggregations != null)
            {
                foreach (var agg in result.AggregationSearchResponse?.Aggregations)
                {
                    // Aggregation keys are compared case-insensitively with each attribute name
                    // passed through GrsAttributeFieldName. If several types map to the same key,
                    // the first in the loaded list wins. Keys with no matching type are skipped.
                    var attributeType = attributeTypes.FirstOrDefault(o => o.Name.GrsAttributeFieldName().Equals(agg.Key, StringComparison.CurrentCultureIgnoreCase));
                    if (attributeType != null)
                    {
                        var aggregate = agg.Value;
                        var details = new List<AttributeValueFacetDto>();
                        foreach (var aggItem in aggregate.Items)
                        {
                            // Bucket keys must equal the stored value exactly, case included.
                            // Buckets with a null or zero count, or with no matching value, are
                            // dropped.
                            var attributeValue = attributeType.AttributeValues?.FirstOrDefault(o => o.Value == aggItem.Key);
                            if (attributeValue != null && aggItem.DocCount!=null && aggItem.DocCount!=0)
                            {
                                // Selected compares ids as strings, so id 42 is selected when the
                                // list holds "42". The value text fills both Value and
                                // ValueDisplay, and the bucket's doc count is cast to int.
                                details.Add(new AttributeValueFacetDto
                                            {
                                                AttributeValueId = attributeValue.Id,
                                                Value = attributeValue.Value,
                                                ValueDisplay = attributeValue.Value,
                                                SortOrder = attributeValue.SortOrder,
                                                Count = (int)aggItem.DocCount.Value,
                                                Selected = selectedAttributeValueIds.Count > 0 && selectedAttributeValueIds.Contains(attributeValue.Id.ToString()) 
                                });
                            }
                        }

                        // Types whose buckets all dropped out are left out of the facets. The
                        // display name falls back to Name when Label is null.
                        if (details.Count > 0)
                        {
                            filteredAttributeTypes.Add(new AttributeTypeFacetDto
                                                        {
                                                            AttributeTypeId = attributeType.Id,
                                                            Name = attributeType.Name,
                                                            NameDisplay = attributeType.Label ?? attributeType.Name,
                                                            AttributeValueFacets = details
                            });
                        }
                    }
                }
            }
            return filteredAttributeTypes;
        }

    }
}
