/*
 * Builds the attribute value filter from the request's attribute value ids. It keeps only strings
 * that parse as Guids, loads those values with their types, groups them by type, ORs the values
 * within each type and ANDs the types together, then adds the result to AllFilters. When nested
 * document interaction is enabled, each value also gets a nested child-product query combined with
 * the child restriction group filter from the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormProductFilter
{
	public sealed class FormAttributeValueFilter : IPipe<FormProductFilterParameter, FormProductFilterResult>
	{
		public int Order => 800;

		public FormProductFilterResult Execute(IUnitOfWork unitOfWork, FormProductFilterParameter parameter, FormProductFilterResult result)
		{
			// Null AttributeValueIds becomes an empty array, and strings that are not Guids are
			// dropped silently.
			var attributeValueIds = parameter.ProductSearchParameter.AttributeValueIds?.Where(o => o.IsGuid()).Select(o => new Guid(o)).ToArray()
									?? Array.Empty<Guid>();

			if (attributeValueIds.Length == 0)
			{
				return result;
			}

			var attributeTypeFacetDtos = GetAttributeTypeFacetDtos(unitOfWork, attributeValueIds);

			var filters = new List<SearchQuery>();

			foreach (var attributeTypeFacetDto in attributeTypeFacetDtos)
			{
				var attributeValueFilters = new List<SearchQuery>();

				foreach (var attributeValueFacetDto in attributeTypeFacetDto.AttributeValueFacets)
				{
					// Without nested interaction, each value is one StartsWith query on the
					// top-level filters field, using the upper-case Guid text.
					if (!result.SearchGeneralSettings.NestedDocumentsInteractionEnabled)
					{
						attributeValueFilters.Add(
							parameter.SearchQueryBuilder.MakeFieldQuery(
								"Filters".ToCamelCase(),
								attributeValueFacetDto.AttributeValueId.ToString().ToUpper(),
								FieldMatch.StartsWith
							)
						);
					}
					else
					{
						// With nested interaction, each value adds two OR entries: one on the
						// product's own attribute filters and one nested query on child products
						// that also carries the restriction group filter.
						attributeValueFilters.Add(
							parameter.SearchQueryBuilder.MakeFieldQuery(
								"AttributeFilters".ToCamelCase(),
								attributeValueFacetDto.AttributeValueId.ToString().ToUpper(),
								FieldMatch.StartsWith
							)
						);

						attributeValueFilters.Add(
							GetChildProductsAttributeValueFilter(
								attributeValueFacetDto,
								result.ChildProductsRestrictionGroupFilter,
								parameter.SearchQueryBuilder
							)
						);
					}
				}

				filters.Add(
					parameter.SearchQueryBuilder.MakeBooleanQuery(attributeValueFilters, Operation.OR)
				);
			}

			// For example, values a1 and a2 of type Color and b1 of type Size give AND(OR(a1, a2),
			// OR(b1)); in nested mode each OR holds two entries per value.
			result.AttributeValueFilter = parameter.SearchQueryBuilder.MakeBooleanQuery(filters, Operation.AND);
			result.AllFilters.Add(result.AttributeValueFilter);

			return result;
		}

		/// <summary>
		/// Groups values by attribute type id, using a linear search over the groups built so far.
		/// Groups and values follow the order in which the query returns rows.
		/// </summary>
		internal static IEnumerable<AttributeTypeFacetDto> GetAttributeTypeFacetDtos(IUnitOfWork unitOfWork, IEnumerable<Guid> attributeValueIds)
		{
			var attributeValues = unitOfWork.GetRepository<AttributeValue>().GetTableAsNoTracking()
				.Include(o => o.AttributeType)
				.WhereContains(o => o.Id, attributeValueIds);

			var result = new List<AttributeTypeFacetDto>();

			foreach (var attributeValue in attributeValues)
			{
				var attributeTypeFacetDto = result.FirstOrDefault(a => a.AttributeTypeId == attributeValue.AttributeType.Id);
				if (attributeTypeFacetDto == null)
				{
					attributeTypeFacetDto = new AttributeTypeFacetDto
					{
						AttributeTypeId = attributeValue.AttributeType.Id,
						Name = attributeValue.AttributeType.Name,
						AttributeValueFacets = new List<AttributeValueFacetDto>()
					};

					result.Add(attributeTypeFacetDto);
				}

				attributeTypeFacetDto.AttributeValueFacets.Add(new AttributeValueFacetDto
				{
					AttributeValueId = attributeValue.Id,
					Value = attributeValue.Value
				});
			}

			return result;
		}

		/// <summary>
		/// Puts a StartsWith match on the child products' attribute filters and the given
		/// restriction group filter into one nested AND query on the child products path.
		/// </summary>
		private static SearchQuery GetChildProductsAttributeValueFilter(
			AttributeValueFacetDto attributeValueFacetDto,
			SearchQuery childProductsRestrictionGroupFilter,
			ISearchQueryBuilder searchQueryBuilder)
		{
			var attributeValueFilter = searchQueryBuilder.MakeFieldQuery(
				$"{"ChildProducts".ToCamelCase()}.{"AttributeFilters".ToCamelCase()}",
				attributeValueFacetDto.AttributeValueId.ToString().ToUpper(),
				FieldMatch.StartsWith
			);

			return searchQueryBuilder.MakeNestedBooleanQuery(
				"ChildProducts".ToCamelCase(),
				new[] {
						attributeValueFilter,
						childProductsRestrictionGroupFilter
					}.ToList(),
				Operation.AND
			);
		}
	}
}
