/*
 * Filters a product search by selected attribute values, which are loaded from the database and
 * grouped by their attribute type. Values within one type are combined with OR and the per-type
 * groups with AND, so a product must match at least one chosen value of every chosen type. When
 * nested document interaction is enabled, each value can also match through a child product. That
 * child match is constrained by the child restriction group filter, read from the result where
 * FormRestrictionGroupFilter stores it. The settings read here are placed on the result by
 * GetSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	public sealed class FormAttributeValueFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		public int Order
		{
			get
			{
				return 600;
			}
		}

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			// Strings that are not Guids are dropped silently, and a null list becomes an empty
			// array, so both cases fall through to the early return below.
			var attributeValueIds = parameter.ProductSearchParameter.AttributeValueIds?.Where(o => o.IsGuid()).Select(o => new Guid(o)).ToArray() ?? Array.Empty<Guid>();
			if (attributeValueIds.Length == 0)
			{
				return result;
			}

			// For example, values red and blue of type Color plus large of type Size give (red OR
			// blue) AND (large).
			var attributeTypeFacetDtos = GetAttributeTypeFacetDtos(unitOfWork, attributeValueIds);
			var attributeTypeQueries = new List<QueryContainer>();
			foreach (var attributeType in attributeTypeFacetDtos)
			{
				var attributeValueFilterStatements = new List<QueryContainer>();
				foreach (var attributeValueFacetDto in attributeType.AttributeValueFacets)
				{
					// Without nested interaction the value is looked up in the flat filters field.
					// With it, the parent's attributeFilters field and a nested child-product
					// match are both offered as alternatives inside the OR.
					if (!result.SearchGeneralSettings.NestedDocumentsInteractionEnabled)
					{
						// Ids are compared in upper case text form, so the indexed values must use
						// that same form to match.
						attributeValueFilterStatements.Add(parameter.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(ElasticsearchProduct.Filters).ToCamelCase(), attributeValueFacetDto.AttributeValueId.ToString().ToUpper(), FieldMatch.ContainsTerm));
					}
					else
					{
						attributeValueFilterStatements.Add(parameter.ElasticsearchQueryBuilder.MakeFieldQuery(nameof(ElasticsearchProduct.AttributeFilters).ToCamelCase(), attributeValueFacetDto.AttributeValueId.ToString().ToUpper(), FieldMatch.ContainsTerm));
						attributeValueFilterStatements.Add(GetChildProductsAttributeValueFilter(attributeValueFacetDto, result.ChildProductsRestrictionGroupFilter, parameter.ElasticsearchQueryBuilder));
					}
				}

				attributeTypeQueries.Add(parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(attributeValueFilterStatements, Operation.Or));
			}

			result.AttributeValueFilter = parameter.ElasticsearchQueryBuilder.MakeBooleanQuery(attributeTypeQueries, Operation.And);
			result.AllFilters.Add(result.AttributeValueFilter);

			return result;
		}

		internal static IEnumerable<AttributeTypeFacetDto> GetAttributeTypeFacetDtos(IUnitOfWork unitOfWork, IEnumerable<Guid> attributeValueIds)
		{
			// Includes AttributeType so each value's type id and name are available for grouping.
			// Ids with no matching row simply do not appear in any group.
			var attributeValues = unitOfWork.GetRepository<AttributeValue>().GetTableAsNoTracking().Include(o => o.AttributeType).WhereContains(o => o.Id, attributeValueIds);
			var attributeTypeFacetDtos = new List<AttributeTypeFacetDto>();
			foreach (var attributeValue in attributeValues)
			{
				// A linear search over the groups built so far keeps types in first-seen order.
				// Values of an already seen type are appended to that type's existing group.
				var attributeTypeFacetDto = attributeTypeFacetDtos.FirstOrDefault(a => a.AttributeTypeId == attributeValue.AttributeType.Id);
				if (attributeTypeFacetDto == null)
				{
					attributeTypeFacetDto = new AttributeTypeFacetDto()
					{
						AttributeTypeId = attributeValue.AttributeType.Id,
						Name = attributeValue.AttributeType.Name
					};

					attributeTypeFacetDtos.Add(attributeTypeFacetDto);
				}

				attributeTypeFacetDto.AttributeValueFacets.Add(new AttributeValueFacetDto { AttributeValueId = attributeValue.Id, Value = attributeValue.Value });
			}

			return attributeTypeFacetDtos;
		}

		/// <summary>
		/// Combines a childProducts.attributeFilters term match with the child restriction group
		/// filter into one nested boolean query over childProducts.
		/// </summary>
		private static QueryContainer GetChildProductsAttributeValueFilter(AttributeValueFacetDto attributeValueFacetDto, QueryContainer childProductsRestrictionGroupFilter, IElasticsearchQueryBuilder elasticsearchQueryBuilder)
		{
			var attributeValueQuery = elasticsearchQueryBuilder.MakeFieldQuery($"{nameof(ElasticsearchProduct.ChildProducts).ToCamelCase()}.{nameof(ElasticsearchProduct.AttributeFilters).ToCamelCase()}", attributeValueFacetDto.AttributeValueId.ToString().ToUpper(), FieldMatch.ContainsTerm);
			return elasticsearchQueryBuilder.MakeNestedBooleanQuery<ElasticsearchProduct>(nameof(ElasticsearchProduct.ChildProducts).ToCamelCase(), new[] { attributeValueQuery, childProductsRestrictionGroupFilter }.ToList());
		}
	}
}
