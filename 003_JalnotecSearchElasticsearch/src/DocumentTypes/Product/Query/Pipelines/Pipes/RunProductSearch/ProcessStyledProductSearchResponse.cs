/*
 * Enriches product search results with styled child variants whose data is packed into each hit's
 * StyledChildren string list. For autocomplete, a parent hit with exactly one distinct child
 * exactly matching the search text has its result DTO rewritten to show that child, provided the
 * child product exists and is not restricted for the current customer. For a normal search, listed
 * children whose fields contain the text are appended as extra entries. It works on the Products
 * list that ProcessSearchResponse fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{

	public sealed class ProcessStyledProductSearchResponse : IPipe<RunProductSearchParameter, RunProductSearchResult>
	{
		public int Order => 2825;

		/// <summary>
		/// Used to skip a matched child that is restricted for the current bill-to, ship-to and
		/// user; the translation service localizes the child's short description.
		/// </summary>
		private IProductUtilities _productUtilities;
		private IEntityTranslationService _entityTranslationService;

		public ProcessStyledProductSearchResponse(
			IProductUtilities productUtilities,
			IEntityTranslationService entityTranslationService)
		{
			this._productUtilities = productUtilities;
			this._entityTranslationService = entityTranslationService;
		}

		/// <summary>
		/// One styled child decoded from 15 consecutive strings of a StyledChildren list, read in
		/// the constructor's fixed field order; Id stays Guid.Empty when its slot does not parse as
		/// a Guid.
		/// </summary>
		private class VariantChildDto
		{
			public VariantChildDto(int index, IList<string> variantChildren)
			{
				Name = variantChildren[index++];
				ErpNumber = variantChildren[index++];
				ShortDescription = variantChildren[index++];
				MediumImagePath = variantChildren[index++];
				SmallImagePath = variantChildren[index++];
				ManufacturerItem = variantChildren[index++];
				if (Guid.TryParse(variantChildren[index++], out var id))
				{
					Id = id;
				}

				UpcCode = variantChildren[index++];
				Sku = variantChildren[index++];
				UnspcCode = variantChildren[index++];
				VariantValue = variantChildren[index++];
				VariantName = variantChildren[index++];
				VariantDescription = variantChildren[index++];
				ProductCode = variantChildren[index++];
				ModelNumber= variantChildren[index];
			}

			public string Name { get; set; }
			public string ErpNumber { get; set; }
			public string ShortDescription { get; set; }
			public string MediumImagePath { get; set; }
			public string SmallImagePath { get; set; }
			public string ManufacturerItem { get; set; }
			public Guid Id { get; set; }
			public string UpcCode { get; set; }
			public string Sku { get; set; }
			public string UnspcCode { get; set; }
			public string VariantValue { get; set; }
			public string VariantName { get; set; }
			public string VariantDescription { get; set; }
			public string ProductCode { get; set; }
			public string ModelNumber { get; set; }
		}

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			if (!parameter.IsAutocomplete)
			{
				AddMatchingChildVariants(parameter, result);

				return result;
			}

			var searchCriteria = parameter.ProductSearchParameter.SearchCriteria;
			if (searchCriteria.IsBlank())
			{
				return result;
			}

			var styleParentHits = result.SearchResponse.Hits.Where(o => o.Source.StyledChildren.Count > 1);

			foreach (var styleParentHit in styleParentHits)
			{
				var variantChildDtos = ParseVariantChildren(styleParentHit.Source.StyledChildren);
				// Exact, case-insensitive match on any identifying field. Distinct then Take(2) is
				// enough to tell zero, one or many matches apart; for example, two variants
				// sharing one UPC give two Ids, and the parent is left unchanged.
				var childIds = variantChildDtos.Where(o => o.ErpNumber.EqualsIgnoreCase(searchCriteria)
															|| o.ManufacturerItem.EqualsIgnoreCase(searchCriteria)
															|| o.UpcCode.EqualsIgnoreCase(searchCriteria)
															|| o.Sku.EqualsIgnoreCase(searchCriteria)
															|| o.ShortDescription.EqualsIgnoreCase(searchCriteria)
															|| o.ModelNumber.EqualsIgnoreCase(searchCriteria)
													)
											.Select(o => o.Id).Distinct().Take(2).ToArray();

				if (childIds.Length != 1)
				{
					continue;
				}
				var childId = childIds[0];

				// The parent's DTO is found by ProductId, and a hit with no DTO in Products is
				// skipped.
				var productSearchResultDto = result.ProductSearchResult.Products.FirstOrDefault(o => o.Id == styleParentHit.Source.ProductId);

				if (productSearchResultDto == null)
				{
					continue;
				}

				var product = unitOfWork.GetRepository<Jalnotec.Data.Entities.Product>().Get(childId);
				if (product == null)
				{
					continue;
				}
				var productListDto = new List<Jalnotec.Data.Entities.Product>
				{
					product
				};
				// A restricted child is not surfaced, so the parent result keeps its own fields.
				if (this._productUtilities.GetRestrictedProductIds(productListDto, SiteContext.Current.BillTo, SiteContext.Current.ShipTo, SiteContext.Current.UserProfileDto).Count > 0)
				{
					continue;
				}

				productSearchResultDto.StyledProductERPNumber = product.ErpNumber;
				productSearchResultDto.ShortDescription = _entityTranslationService.TranslateProperty<Jalnotec.Data.Entities.Product>(product, o => o.ShortDescription);
				// Missing primary images become empty paths rather than null.
				productSearchResultDto.MediumImagePath = product.PrimaryImage?.MediumImagePath ?? string.Empty;
				productSearchResultDto.SmallImagePath = product.PrimaryImage?.SmallImagePath ?? string.Empty;
				productSearchResultDto.ManufacturerItemNumber = product.ManufacturerItem;
				productSearchResultDto.StyledProductId = product.Id;
			}

			return result;
		}

		/// <summary>
		/// Lazily yields one child per 15-entry block, so the list length is expected to be a
		/// multiple of 15; for example, 45 entries give children at offsets 0, 15 and 30.
		/// </summary>
		private IEnumerable<VariantChildDto> ParseVariantChildren(IList<string> variantChildren)
		{
			for (var childIndex = 0; childIndex < variantChildren.Count; childIndex += 15)
			{
				yield return new VariantChildDto(childIndex, variantChildren);
			}
		}

		private void AddMatchingChildVariants(RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			// Trimmed, so surrounding whitespace affects neither the blank check nor the substring
			// match.
			var searchCriteria = parameter.ProductSearchParameter.SearchCriteria?.Trim();

			if (searchCriteria.IsNotBlank()
				&& parameter.ProductSearchParameter.VariantProductIds?.Count > 0)
			{
				// VariantProductIds maps a parent Guid to the child Ids to consider. The parent
				// Guid is the first 36 characters of the source Id, parsed in its hyphenated form.
				var styleParentHits = result.SearchResponse.Hits.Where(o => o.Source.Id != null && parameter.ProductSearchParameter.VariantProductIds.ContainsKey(Guid.Parse(o.Source.Id.Substring(0, 36))));

				foreach (var styleParentHit in styleParentHits)
				{
					var parentId = Guid.Parse(styleParentHit.Source.Id.Substring(0, 36));
					// Unlike autocomplete, this uses substring matching, and only children listed
					// for this parent qualify.
					var matchingChildren = ParseVariantChildren(styleParentHit.Source.StyledChildren)
						.Where(o => parameter.ProductSearchParameter.VariantProductIds[parentId].Contains(o.Id)
																	&& (o.ErpNumber.ContainsIgnoreCase(searchCriteria)
																	|| o.ManufacturerItem.ContainsIgnoreCase(searchCriteria)
																	|| o.UpcCode.ContainsIgnoreCase(searchCriteria)
																	|| o.Sku.ContainsIgnoreCase(searchCriteria)
																	|| o.ShortDescription.ContainsIgnoreCase(searchCriteria)
																	|| o.ModelNumber.ContainsIgnoreCase(searchCriteria)
													)).ToArray();

					if (matchingChildren.Length == 0)
					{
						continue;
					}

					// Matches are appended as new minimal DTOs carrying only Id, ERP number,
					// manufacturer item and short description.
					result.ProductSearchResult.Products.AddRange(
						matchingChildren.Select(o => new ProductSearchResultDto
						{
							Id = o.Id,
							ERPNumber = o.ErpNumber,
							ManufacturerItemNumber = o.ManufacturerItem,
							ShortDescription = o.ShortDescription
						}));
				}
			}
		}
	}
}
