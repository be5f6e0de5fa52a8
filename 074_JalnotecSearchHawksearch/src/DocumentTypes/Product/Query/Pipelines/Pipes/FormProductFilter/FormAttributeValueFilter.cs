/*
 * Adds an attribute-value filter to the shared product filter. Requested ids that parse as GUIDs
 * are loaded with their attribute types and grouped by type. Values within a type are joined with
 * Or, and the per-type groups are joined with And. The combined query is stored on the result and
 * also appended to AllFilters, so it joins the other filters built in the same pipeline.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Data.Extensions;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
    [DependencySystemSetting("SearchGeneral", "SearchProviderName", "Hawksearch")]
    [DependencyOrder(500)]
    public sealed class FormAttributeValueFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
    {
        public int Order { get; } = 800;

        public FormProductFilterResult Execute(
            IUnitOfWork unitOfWork,
            FormProductFilterParameter parameter,
            FormProductFilterResult result)
        {
            // A null list, or one with no GUID-shaped entries, yields an empty array, and the pipe
            // then returns the result untouched.
            Guid[] attributeValueIds = parameter.ProductSearchParameter.AttributeValueIds?.Where(o =>
                o.IsGuid()).Select(o => new Guid(o)).ToArray() ?? Array.Empty<Guid>();

            if (attributeValueIds.Length == 0)
            {
                return result;
            }

            IEnumerable<AttributeTypeFacetDto> attributeTypeFacetDtos = FormAttributeValueFilter.GetAttributeTypeFacetDtos(unitOfWork, attributeValueIds);

            List<SearchQuery> filters = new List<SearchQuery>();

            foreach (AttributeTypeFacetDto attributeTypeFacetDto in attributeTypeFacetDtos)
            {
                List<SearchQuery> attributeValueFilters = new List<SearchQuery>();

                foreach (AttributeValueFacetDto attributeValueFacet in attributeTypeFacetDto.AttributeValueFacets)
                {
                    // Ids are uppercased before matching the filter field, since Guid.ToString()
                    // gives lowercase hex.
                    attributeValueFilters.Add(parameter.SearchQueryBuilder.MakeFieldQuery("FilterIds".ToCamelCase(),
                        attributeValueFacet.AttributeValueId.ToString().ToUpper(), FieldMatch.All));
                }

                // For example, Red and Blue under Color become one Or query, so a product with
                // either value matches.
                filters.Add(parameter.SearchQueryBuilder.MakeBooleanQuery(attributeValueFilters, Operation.Or));
            }

            // If a Size group also holds Large, the final query needs (Red or Blue) and Large.
            result.AttributeValueFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(filters, Operation.And);
            result.AllFilters.Add(result.AttributeValueFilter);
            return result;
        }

        /// <summary>
        /// Groups the stored values for the given ids by attribute type, in the order the types are
        /// first met; ids with no stored value are left out.
        /// </summary>
        internal static IEnumerable<AttributeTypeFacetDto> GetAttributeTypeFacetDtos(
            IUnitOfWork unitOfWork,
            IEnumerable<Guid> attributeValueIds)
        {
            List<AttributeTypeFacetDto> attributeTypeFacetDtoList = new List<AttributeTypeFacetDto>();

            // AttributeType is included so each value's type id and name are read without a
            // further load.
            foreach (AttributeValue attributeValue in unitOfWork.GetRepository<AttributeValue>().GetTableAsNoTracking()
                         .Include<AttributeValue, AttributeType>(o => o.AttributeType)
                         .WhereContains<AttributeValue, Guid>(o => o.Id, attributeValueIds)
                     )
            {
                // A linear search over the groups built so far finds the type's group, and the
                // group is created on first sight.
                AttributeTypeFacetDto attributeTypeFacetDto = attributeTypeFacetDtoList.FirstOrDefault(a => a.AttributeTypeId == attributeValue.AttributeType.Id);

                if (attributeTypeFacetDto == null)
                {
                    attributeTypeFacetDto = new AttributeTypeFacetDto()
                    {
                        AttributeTypeId = attributeValue.AttributeType.Id,
                        Name = attributeValue.AttributeType.Name
                    };

                    attributeTypeFacetDtoList.Add(attributeTypeFacetDto);
                }

                attributeTypeFacetDto.AttributeValueFacets.Add(new AttributeValueFacetDto()
                {
                    AttributeValueId = attributeValue.Id,
                    Value = attributeValue.Value
                });
            }

            return attributeTypeFacetDtoList;
        }
    }
}
