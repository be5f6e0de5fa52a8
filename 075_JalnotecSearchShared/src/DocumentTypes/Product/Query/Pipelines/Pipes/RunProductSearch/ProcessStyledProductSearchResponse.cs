/*
 * Links the search text to individual style variants after the main response is mapped, at order
 * 3900. For autocomplete, each parent hit with more than one styled child is checked against the
 * database for exactly one child whose identifiers equal the criteria. That child's display fields
 * then overwrite the parent DTO, unless the parent DTO is absent or the child is restricted for
 * the current customer. Otherwise AddMatchingChildVariants decodes the children packed into each
 * hit's StyledChildren list and appends DTOs for allowed variants whose fields contain the
 * criteria.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Localization;
	using Jalnotec.Core.Plugins.EntityUtilities;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Core.Plugins.Pipelines.Attributes;
	using Jalnotec.Core.Plugins.Search.Dtos;
	using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
	using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

	[DependencyName("ProcessStyledProductSearchResponse")]
	public sealed class ProcessStyledProductSearchResponse : IPipe<RunProductSearchParameter, RunProductSearchResult>, IMultiInstanceDependency
	{
		private readonly IEntityTranslationService entityTranslationService;
		private readonly IProductUtilities productUtilities;

		public ProcessStyledProductSearchResponse(IEntityTranslationService entityTranslationService, IProductUtilities productUtilities)
		{
			this.entityTranslationService = entityTranslationService;
			this.productUtilities = productUtilities;
		}

		public int Order
		{
			get { return 3900; }
		}

		public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			// In case of Autocomplete search result need to be processed differently
			if (parameter.IsAutocomplete)
			{
				var usableStyleParentHits = result.SearchResponse.Hits
					.Where(o => o.Source.StyledChildren != null &&
						o.Source.StyledChildren.Count > 1);

				foreach (var styleParentHit in usableStyleParentHits)
				{
					var searchCriteria = parameter.ProductSearchParameter.SearchCriteria;

					// Matching here is exact equality on each identifier. Take(2) is enough to
					// tell one match from several without loading more rows.
					var matchingStyledProducts = unitOfWork.GetRepository<Data.Entities.Product>()
						.GetTableAsNoTracking()
						.Where(o => o.StyleParentId == styleParentHit.Source.ProductId &&
							(o.ErpNumber == searchCriteria || o.ManufacturerItem == searchCriteria ||
							o.UpcCode == searchCriteria || o.Sku == searchCriteria || o.ShortDescription == searchCriteria || o.ModelNumber == searchCriteria))
						.Take(2)
						.ToArray();

					// Found no or multiple products, we will not be able to match it
					if (matchingStyledProducts.Length != 1)
					{
						continue;
					}

					var matchedProduct = matchingStyledProducts[0];
					var productDto = result.ProductSearchResult.Products.FirstOrDefault(o => o.Id == styleParentHit.Source.ProductId);

					// Style parent is not available
					if (productDto == null)
					{
						continue;
					}

					// Product is restricted
					var restricted = this.productUtilities.GetRestrictedProductIds(new List<Data.Entities.Product> { matchedProduct }, SiteContext.Current.BillTo, SiteContext.Current.ShipTo, SiteContext.Current.UserProfileDto).Count > 0;
					if (restricted)
					{
						continue;
					}

					// Replace product data with styled-child data
					productDto.StyledProductERPNumber = matchedProduct.ErpNumber;
					// The description is the translated ShortDescription. The image paths become
					// null when the child has no primary image.
					productDto.ShortDescription = this.entityTranslationService.TranslateProperty(matchedProduct, o => o.ShortDescription);
					productDto.MediumImagePath = matchedProduct.PrimaryImage?.MediumImagePath;
					productDto.SmallImagePath = matchedProduct.PrimaryImage?.SmallImagePath;
					productDto.ManufacturerItemNumber = matchedProduct.ManufacturerItem;
					productDto.StyledProductId = matchedProduct.Id;
				}
			}
			else
			{
				AddMatchingChildVariants(parameter, result);
			}

			return result;
		}

		private void AddMatchingChildVariants(RunProductSearchParameter parameter, RunProductSearchResult result)
		{
			// Null criteria stay null after the null-conditional Trim, and IsNotBlank then skips
			// all work.
			var searchCriteria = parameter.ProductSearchParameter.SearchCriteria?.Trim();

			if (searchCriteria.IsNotBlank())
			{
				if (parameter.ProductSearchParameter.VariantProductIds?.Count > 0)
				{
					// Only hits whose Id begins with a parent Guid key in VariantProductIds are
					// used. The first 36 characters are parsed, the length of a hyphenated Guid,
					// so a shorter or unparseable prefix throws.
					var usableStyleParentHits = result.SearchResponse.Hits
						.Where(o => o.Source.Id != null && parameter.ProductSearchParameter.VariantProductIds.ContainsKey(Guid.Parse(o.Source.Id.Substring(0, 36))));

					foreach (var styleParentHit in usableStyleParentHits)
					{
						var parentId = Guid.Parse(styleParentHit.Source.Id.Substring(0, 36));

						// StyledChildren is flat, with 15 values per child: indices 0–14 form
						// child one, 15–29 child two. Positions 1, 2, 5, 6, 7, 8 and 14 supply the
						// fields, and an unparseable id becomes Guid.Empty. A trailing group
						// shorter than 15 values throws when indexed.
						var matchingStyledProducts = styleParentHit.Source.StyledChildren
							.Select(
								(value, index) => new
								{
									Index = index,
									Value = value
								})
							.GroupBy(
								o => o.Index / 15,
								o => o.Value)
							.Select(o => o.ToArray())
							.Select(o => new
							{
								ModelNumber = o[1],
								ErpNumber = o[2],
								ManufacturerItem = o[5],
								Id = Guid.TryParse(o[6], out var guid) ? guid : Guid.Empty,
								UpcCode = o[7],
								Sku = o[8],
								ShortDescription = o[14]
							})
							.Where(
								o =>
									(parameter.ProductSearchParameter.VariantProductIds[parentId].Contains(o.Id)) && (o.ErpNumber.ContainsIgnoreCase(searchCriteria) ||
									o.ManufacturerItem.ContainsIgnoreCase(searchCriteria) || o.UpcCode.ContainsIgnoreCase(searchCriteria) || o.Sku.ContainsIgnoreCase(searchCriteria) || o.ShortDescription.ContainsIgnoreCase(searchCriteria) || o.ModelNumber.ContainsIgnoreCase(searchCriteria)))
							.ToArray();

						if (matchingStyledProducts.Length > 0)
						{
							// The appended DTOs carry only id, ERP number, manufacturer item and
							// description. They go after the mapped products.
							result.ProductSearchResult.Products.AddRange(matchingStyledProducts.Select(o => new ProductSearchResultDto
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
	}
}
