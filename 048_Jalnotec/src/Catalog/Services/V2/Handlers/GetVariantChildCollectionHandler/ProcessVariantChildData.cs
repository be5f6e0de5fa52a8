/*
 * Turns the loaded product data for the paged variant children into product DTOs, following the
 * order of VisibleVariantChildIds. It relies on earlier handlers in the chain. GetVariantChildData
 * supplies GetProductDataResult, and ValidateContext supplies GetProductSettingsResult for the
 * context data. For each product it builds the DTO and works out whether a quote is needed. It
 * reruns the visibility rules when the product cannot be bought, then fills in traits, URL and
 * detail, and adds the expansions unless NoExpands is set. Finally it publishes the sort options
 * that apply to variant lists. If no products were loaded, it adds nothing and passes straight on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.V2.Dtos.Product;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Catalog.Services.V2.Utilities;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Public.Core.Extensions;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetVariantChildCollectionHandler
{
    [DependencyName("ProcessVariantChildData")]
    public sealed class ProcessVariantChildData : HandlerBase<GetVariantChildCollectionParameter, GetVariantChildCollectionResult>
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;
        private readonly ICurrencyFormatProvider currencyFormatProvider;
        /// <summary>
        /// The lazy dependencies are resolved only when first used. For example, the rules engine
        /// is created only if some product cannot be bought.
        /// </summary>
        private readonly Lazy<IHtmlContentProvider> htmlContentProvider;
        private readonly Lazy<ITranslationLocalizer> translationLocalizer;
        private readonly Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine;
        private readonly Lazy<IUserProfileUtilities> userProfileUtilities;
		
		public ProcessVariantChildData(
            ICatalogPathBuilder catalogPathBuilder,
            ICurrencyFormatProvider currencyFormatProvider,
            Lazy<IHtmlContentProvider> htmlContentProvider,
            Lazy<ITranslationLocalizer> translationLocalizer,
            Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine,
            Lazy<IUserProfileUtilities> userProfileUtilities)
        {
            this.catalogPathBuilder = catalogPathBuilder;
            this.currencyFormatProvider = currencyFormatProvider;
            this.htmlContentProvider = htmlContentProvider;
            this.translationLocalizer = translationLocalizer;
            this.productVisibilityRulesEngine = productVisibilityRulesEngine;
            this.userProfileUtilities = userProfileUtilities;
        }

        public override int Order => 900;

        public override GetVariantChildCollectionResult Execute(IUnitOfWork unitOfWork, GetVariantChildCollectionParameter parameter, GetVariantChildCollectionResult result)
        {
            // Without loaded products no DTOs are built and SortOptions is left unset.
            if (result.GetProductDataResult == null || result.GetProductDataResult.Products.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // The parent is looked up by the single ProductId. Its quote flag is combined with
            // each child's below.
            var parentProduct = result.GetProductDataResult.ParentProducts?.NullableGetValueOrDefault(parameter.ProductId);

            // The entity definitions and visible custom property lists are built once here and
            // reused for every product in the loop.
            var entityDefinition = HandlerBase.GetEntityDefinition("Product");
            var customPropertyDefinitions = HandlerBase.GetVisibleCustomPropertyDefinitionDictionary(entityDefinition.Properties);

            var warehouseEntityDefinition = HandlerBase.GetEntityDefinition("ProductWarehouse");
            var warehouseCustomPropertyDefinitions = HandlerBase.GetVisibleCustomPropertyDefinitionDictionary(warehouseEntityDefinition.Properties);

            // The bill-to and ship-to are passed as arguments to the visibility rules engine for
            // every product that cannot be bought.
            var arguments = new List<object>
            {
                parameter.SiteContext.BillTo,
                parameter.SiteContext.ShipTo
            };

            var canRequestQuote = this.userProfileUtilities.Value.CanRequestQuote();

            // The loaded data is keyed by id, so sorting by position in VisibleVariantChildIds
            // gives the DTOs the paged sort order from GetVariantChildIds.
            foreach (var product in result.GetProductDataResult.Products.Values.OrderBy(o => result.VisibleVariantChildIds.IndexOf(o.Id)))
            {
                var productDto = new ProductDto(
                    product,
                    result.GetProductDataResult.ProductImages.NullableGetValueOrDefault(product.Id),
                    result.GetProductDataResult.ProductUnitOfMeasures.NullableGetValueOrDefault(product.Id),
                    result.GetProductDataResult.Brands.NullableGetValueOrDefault(product.BrandId),
                    result.GetProductDataResult.ProductLines.NullableGetValueOrDefault(product.ProductLineId),
                    result.GetProductDataResult.CustomerProducts.NullableGetValueOrDefault(product.Id),
                    result.GetProductDataResult.TranslationProperties,
                    parameter.SiteContext,
                    this.catalogPathBuilder,
                    this.currencyFormatProvider,
                    this.translationLocalizer.Value)
                {
                    IsQuoteRequired = canRequestQuote && (parentProduct?.IsQuoteRequired == true || product.IsQuoteRequired),
                };

                // This uses the settings result stored by ValidateContext. CantBuy is read only
                // after this call.
                GetProductDataUtilities.PopulateContextData(result.GetProductSettingsResult, parameter.SiteContext, productDto);
                if (productDto.CantBuy)
                {
                    // Lazy loading was turned off earlier in the chain, so the rule manager and
                    // its clauses are attached by hand from the preloaded dictionaries before the
                    // engine reads them.
                    if (product.RuleManagerId.HasValue)
                    {
                        product.RuleManager = result.GetProductDataResult.RuleManagers.NullableGetValueOrDefault(product.RuleManagerId.Value);
                        if (product.RuleManager != null)
                        {
                            var ruleClauses = result.GetProductDataResult.RuleClauses.NullableGetValueOrDefault(product.RuleManagerId.Value);
                            if (ruleClauses != null)
                            {
                                product.RuleManager.RuleClauses = ruleClauses;
                            }
                        }
                    }

                    // The engine's answer replaces CantBuy, so a product first marked as not
                    // buyable can come out buyable again.
                    productDto.CantBuy = this.productVisibilityRulesEngine.Value.Execute(product, arguments);
                    // The engine's verdict can only take away what the cart check allowed.
                    productDto.CanAddToCart = productDto.CanAddToCart && !productDto.CantBuy;
                }

                GetProductDataUtilities.PopulateChildTraitValues(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, this.translationLocalizer);

                // The DTO is added before the later steps run. Those steps change the same object,
                // so the stored entry gets their changes too.
                result.ProductDtos.Add(productDto);

                GetProductDataUtilities.PopulateVariantCanonicalUrl(result.GetProductDataResult, product, productDto, this.catalogPathBuilder, parameter.SiteContext);
                GetProductDataUtilities.PopulateDetail(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, product);

                // When set, the DTO keeps only the context, traits, canonical URL and detail, and
                // skips all the expansion steps below.
                if (parameter.GetProductDataParameter.NoExpands)
                {
                    continue;
                }

                GetProductDataUtilities.PopulateContent(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, product, this.htmlContentProvider);
                GetProductDataUtilities.PopulateImages(parameter.GetProductDataParameter, result.GetProductDataResult, productDto);
                GetProductDataUtilities.PopulateDocuments(parameter.GetProductDataParameter, result.GetProductDataResult, productDto);
                GetProductDataUtilities.PopulateSpecifications(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, this.translationLocalizer, this.htmlContentProvider);
                GetProductDataUtilities.PopulateProperties(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, entityDefinition, customPropertyDefinitions);
                // The null argument leaves out the input used in that slot. The warehouse data is
                // built only from the loaded data and the warehouse custom property definitions.
                GetProductDataUtilities.PopulateWarehouses(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, product, null, warehouseEntityDefinition, warehouseCustomPropertyDefinitions);
                GetProductDataUtilities.PopulateAttributes(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, this.translationLocalizer);
                GetProductDataUtilities.PopulateBadges(parameter.GetProductDataParameter, result.GetProductDataResult, productDto);
            }

            // Where keeps the order of DefaultSortOptions, not the order of this array. Only these
            // five sort types are offered for variant lists.
            result.SortOptions = SortOrderDto.DefaultSortOptions.Where(o => new[] { "1", "6", "7", "2", "3" }.Contains(o.SortType)).ToArray();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
