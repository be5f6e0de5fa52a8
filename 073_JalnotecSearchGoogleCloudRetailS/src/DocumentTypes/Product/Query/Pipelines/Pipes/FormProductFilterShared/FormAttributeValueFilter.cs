/*
 * Adds an attribute-value filter to the shared product filter when the search names attribute
 * values by id. It loads the values from the database and groups them by attribute type. It builds
 * an OR of field matches within each type and an AND across types, then stores that query and
 * appends it to the full filter list.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilterShared
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Core.Plugins.Search.Enums;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.GoogleCloudRetailSearch.Extensions;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    /// <summary>
    /// Ties this pipe to the SearchGeneral group's SearchProviderName setting with the value
    /// "Google Retail Search".
    /// </summary>
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Google Retail Search")]
    [DependencyOrder(500)]
    public sealed class FormAttributeValueFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order => 800;

        public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
        {
            // A null id list counts as empty, and entries that are not GUIDs are dropped silently.
            var attributeValueIds = parameter.ProductSearchParameter.AttributeValueIds?.Where(o => o.IsGuid()).Select(o => new Guid(o)).ToArray() ?? Array.Empty<Guid>();
            // Returns with no filter when no valid id remains.
            if (attributeValueIds.Length == 0)
            {
                return result;
            }

            var attributeTypeFacets = GetAttributeTypeFacetDtos(unitOfWork, attributeValueIds);

            var attributeTypeFilters = new List<SearchQuery>();
            foreach (var attributeTypeFacetDto in attributeTypeFacets)
            {
                var attributeValueQueries = new List<SearchQuery>();
                foreach (var attributeValueFacetDto in attributeTypeFacetDto.AttributeValueFacets)
                {
                    // One word match per selected value, on the field built from the camel-cased
                    // attribute type name.
                    attributeValueQueries.Add(parameter.SearchQueryBuilder.MakeFieldQuery(
                        attributeTypeFacetDto.Name.ToCamelCase().GrsAttributeFieldName(),
                        attributeValueFacetDto.Value, FieldMatch.MatchWord, false, null, "String"));
                }

                // Within a type any selected value matches. With hypothetical values, Red and Blue
                // of type Color become (Color:Red OR Color:Blue).
                attributeTypeFilters.Add(parameter.SearchQueryBuilder.MakeBooleanQuery(attributeValueQueries, Operation.Or));
            }

            // Across types every group must match. Adding a value Large of type Size gives
            // (Color:Red OR Color:Blue) AND (Size:Large).
            result.AttributeValueFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(attributeTypeFilters, Operation.And);
            // Kept both on its own property and in AllFilters.
            result.AllFilters.Add(result.AttributeValueFilter);

            return result;
        }

        /// <summary>
        /// Groups the requested attribute values by attribute type, in the order the database
        /// returns them. Ids with no matching row are dropped.
        /// </summary>
        internal static IEnumerable<AttributeTypeFacetDto> GetAttributeTypeFacetDtos(IUnitOfWork unitOfWork, IEnumerable<Guid> attributeValueIds)
        {
            // AttributeType is included so the type's id and name can be read without a separate
            // load.
            var attributeValues = unitOfWork.GetRepository<AttributeValue>().GetTableAsNoTracking().Include(o => o.AttributeType).WhereContains(o => o.Id, attributeValueIds);
            var attributeTypeFacets = new List<AttributeTypeFacetDto>();
            foreach (var attributeValue in attributeValues)
            {
                // A linear search over the types found so far; the first value of each type
                // creates its group.
                var attributeTypeFacetDto = attributeTypeFacets.FirstOrDefault(a => a.AttributeTypeId == attributeValue.AttributeType.Id);
                if (attributeTypeFacetDto == null)
                {
                    attributeTypeFacetDto = new AttributeTypeFacetDto
                    {
                        AttributeTypeId = attributeValue.AttributeType.Id,
                        Name = attributeValue.AttributeType.Name
                    };
                    attributeTypeFacets.Add(attributeTypeFacetDto);
                }

                attributeTypeFacetDto.AttributeValueFacets.Add(new AttributeValueFacetDto
                {
                    AttributeValueId = attributeValue.Id,
                    Value = attributeValue.Value
                });
            }

            return attributeTypeFacets;
        }
    }
}
