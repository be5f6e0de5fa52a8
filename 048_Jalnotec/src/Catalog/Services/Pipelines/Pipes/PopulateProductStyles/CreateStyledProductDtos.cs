/*
 * Turns each styled child product into a StyledProductDto, combining inventory, image,
 * availability and pricing data already held in the shared result, with every lookup keyed by
 * product id. Discontinued children with no stock are dropped, a rules engine may adjust the
 * can't-buy flag, and content-managed HTML is attached. The customer-product, specification and
 * document pipes read the DTOs added to StyledChildrenDtos and look them up by ProductId.
 */
namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities;

    public sealed class CreateStyledProductDtos : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        private readonly IEntityTranslationService entityTranslationService;

        private readonly ITranslationLocalizer translationLocalizer;

        private readonly IHtmlContentProvider htmlContentProvider;

        /// <summary>
        /// Lazy so the rules engine is resolved only when some child comes out as can't-buy.
        /// </summary>
        private readonly Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine;

        public CreateStyledProductDtos(IEntityTranslationService entityTranslationService, ITranslationLocalizer translationLocalizer, IHtmlContentProvider htmlContentProvider, Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine)
        {
            this.entityTranslationService = entityTranslationService;
            this.translationLocalizer = translationLocalizer;
            this.htmlContentProvider = htmlContentProvider;
            this.productVisibilityRulesEngine = productVisibilityRulesEngine;
        }

        /// <summary>
        /// Lower than the 1300 to 1500 used by the pipes that read the DTOs this one creates.
        /// </summary>
        public int Order => 1200;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            foreach (var product in result.StyledChildren)
            {
                // Stays zero when the inventory result has no entry for the product, so a
                // discontinued product missing from it counts as out of stock.
                var qtyOnHand = 0.0M;

                if (result.GetInventoryResult.Inventories.TryGetValue(product.Id, out var productInventory))
                {
                    qtyOnHand = productInventory.QtyOnHand;
                }

                // For example, a discontinued product with 3 on hand is kept, while one with 0 or
                // a negative quantity is skipped and gets no DTO.
                if (product.IsDiscontinued && qtyOnHand <= 0.0M)
                {
                    continue;
                }

                result.PopulateImagesResult.PopulateImagesDtos.TryGetValue(product.Id, out var populateImagesDto);

                // Set to null because when the availabilities result is null the ?. skips
                // TryGetValue and the variable is never assigned; pricing below works the same
                // way.
                PopulateAvailabilitiesDto populateAvailabilitiesDto = null;
                result.PopulateAvailabilitiesResult?.PopulateAvailabilitiesDtos.TryGetValue(product.Id, out populateAvailabilitiesDto);

                ProductPriceDto productPriceDto = null;
                result.GetProductPricingResult?.ProductPriceDtos.TryGetValue(product.Id, out productPriceDto);

                var styledProductDto = new StyledProductDto(parameter.ParentProductDto, product, qtyOnHand, populateImagesDto, populateAvailabilitiesDto, productPriceDto, this.entityTranslationService, this.translationLocalizer);

                if (styledProductDto.CantBuy)
                {
                    var productVisibilityParameters = new List<object> { SiteContext.Current.BillTo, SiteContext.Current.ShipTo };

                    // The engine's answer replaces the flag, so it can make a product buyable
                    // again; it runs only for products already marked can't-buy.
                    styledProductDto.CantBuy = this.productVisibilityRulesEngine.Value.Execute(product, productVisibilityParameters);
                }

                if (product.ContentManagerId != null)
                {
                    styledProductDto.HtmlContent = this.htmlContentProvider.GetHtmlContent(product.ContentManagerId);
                }

                // Only children that were not skipped are added, so this list can be shorter than
                // StyledChildren.
                result.StyledChildrenDtos.Add(styledProductDto);
            }

            return result;
        }
    }
}
