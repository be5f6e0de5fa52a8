/*
 * Fills in the detail fields of each product DTO in a product collection result, using the product
 * entities already loaded in result.GetProductDataResult, then passes the result to the next
 * handler. When variant traits are requested, it first loads the variant children and builds, per
 * style parent, sets of the trait ids and trait value ids those children carry. Those sets later
 * limit which variant traits are filled in. Kit option products found visible by the search
 * provider are passed to the detail and warehouse steps, and any of them marked CantBuy are
 * re-evaluated by the visibility rules engine. DTOs with no matching entity are logged and dropped
 * before the chain continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.V2.Dtos.Product;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Catalog.Services.V2.Utilities;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Results;
using Jalnotec.Public.Core.Extensions;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    /// <summary>
    /// Registered under its own class name as one handler in the GetProductCollection chain; every
    /// path except the variant-child failure calls NextHandler so later handlers still run.
    /// </summary>
    [DependencyName(nameof(PopulateExpandedProductData))]
    public sealed class PopulateExpandedProductData : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        /// <summary>
        /// Each dependency is Lazy, so a service is created only when its Value is first read; for
        /// example, the search provider is never touched when no kit section options reference a
        /// product.
        /// </summary>
        private Lazy<IHtmlContentProvider> htmlContentProvider;
        private Lazy<IProductSearchProvider> productSearchProvider;
        private Lazy<IProductService> productService;
        private Lazy<ITranslationLocalizer> translationLocalizer;
        private Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine;
        private Lazy<IUserProfileUtilities> userProfileUtilities;

        public PopulateExpandedProductData(Lazy<IHtmlContentProvider> htmlContentProvider, Lazy<IProductSearchProvider> productSearchProvider, Lazy<IProductService> productService, Lazy<ITranslationLocalizer> translationLocalizer, Lazy<IProductVisibilityRulesEngine> productVisibilityRulesEngine, Lazy<IUserProfileUtilities> userProfileUtilities)
        {
            this.htmlContentProvider = htmlContentProvider;
            this.productSearchProvider = productSearchProvider;
            this.productService = productService;
            this.translationLocalizer = translationLocalizer;
            this.productVisibilityRulesEngine = productVisibilityRulesEngine;
            this.userProfileUtilities = userProfileUtilities;
        }

        /// <summary>
        /// Position value in the handler chain; the two sort handlers use the larger values 2000
        /// and 2100.
        /// </summary>
        public override int Order
        {
            get { return 1900; }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // With no DTOs there is nothing to fill, so the result goes on unchanged.
            if (result.ProductDtos.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (parameter.GetProductDataParameter.GetVariantTraits)
            {
                // Variant children for every DTO id are fetched in one call, scoped to the
                // requested category.
                result.GetVariantChildCollectionResult = productService.Value.GetVariantChildCollection(new GetVariantChildCollectionParameter(parameter.SiteContext, result.ProductDtos.Select(o => o.Id), parameter.CategoryId));

                // On failure the handler returns the error result built from the child call's sub
                // code and message, and no later handler runs.
                if (result.GetVariantChildCollectionResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, result.GetVariantChildCollectionResult.SubCode, result.GetVariantChildCollectionResult.Message);
                }

                // Both dictionaries are keyed by style parent id and are created fresh, so only
                // the children returned for this request contribute.
                result.VisibleVariantTraitIdsByProduct = new Dictionary<Guid, ISet<Guid>>();
                result.VisibleTraitValueIdsByProduct = new Dictionary<Guid, ISet<Guid>>();

                // Pre-creates an empty set for each child's style parent, so the indexer used with
                // UnionWith below finds the key instead of throwing KeyNotFoundException.
                result.GetVariantChildCollectionResult.GetProductDataResult?.Products.ToList().ForEach(o => PopulateDictionaries(result, o.Value));

                foreach (var productDto in result.GetVariantChildCollectionResult.ProductDtos)
                {
                    // Children with no loaded entity are skipped. Example: two children of parent
                    // P with trait values Red and Blue of trait Color give P the trait set {Color}
                    // and the value set {Red, Blue}.
                    if (result.GetVariantChildCollectionResult.GetProductDataResult.Products.TryGetValue(productDto.Id, out var product))
                    {
                        result.VisibleVariantTraitIdsByProduct[product.StyleParentId.Value].UnionWith(productDto.ChildTraitValues.Select(o => o.StyleTraitId).ToHashSet());
                        result.VisibleTraitValueIdsByProduct[product.StyleParentId.Value].UnionWith(productDto.ChildTraitValues.Select(o => o.Id).ToHashSet());
                    }
                }
            }

            // Computed before the loop because both PopulateDetail and PopulateWarehouses need the
            // same list.
            var visibleKitProductIds = GetVisibleKitProductIds(result.GetProductDataResult);

            var productDtosWithNoCorrespondingDataProduct = new List<ProductDto>();

            // Definitions and their visible custom property dictionaries are looked up once per
            // call and shared by every DTO in the loop.
            var productDefinition = GetEntityDefinition("Product");
            var productCustomDefinitions = GetVisibleCustomPropertyDefinitionDictionary(productDefinition.Properties);
            var productWarehouseDefinition = GetEntityDefinition("ProductWarehouse");
            var productWarehouseCustomDefinitions = GetVisibleCustomPropertyDefinitionDictionary(productWarehouseDefinition.Properties);

            // The rules engine only re-runs when at least one kit product is visible.
            if (visibleKitProductIds != null && visibleKitProductIds.Any())
            {
                PopulateVisibleKitProduct(parameter, result, visibleKitProductIds);
            }

            // Evaluated once for the current user rather than per product.
            var canRequestQuote = this.userProfileUtilities.Value.CanRequestQuote();

            foreach (var productDto in result.ProductDtos)
            {
                // Missing entities are collected instead of removed here, because
                // result.ProductDtos is being enumerated.
                if (!result.GetProductDataResult.Products.TryGetValue(productDto.Id, out var product))
                {
                    productDtosWithNoCorrespondingDataProduct.Add(productDto);
                    continue;
                }

                // The flag stays true only when the DTO already required a quote and the user can
                // request one; for example, true with canRequestQuote false gives false.
                productDto.IsQuoteRequired = canRequestQuote && productDto.IsQuoteRequired;

                GetProductDataUtilities.PopulateDetail(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, product, visibleKitProductIds);

                // NoExpands skips every expansion step, but PopulateDetail above has still run.
                if (!parameter.GetProductDataParameter.NoExpands)
                {
                    GetProductDataUtilities.PopulateContent(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, product, htmlContentProvider);
                    GetProductDataUtilities.PopulateImages(parameter.GetProductDataParameter, result.GetProductDataResult, productDto);
                    GetProductDataUtilities.PopulateDocuments(parameter.GetProductDataParameter, result.GetProductDataResult, productDto);
                    GetProductDataUtilities.PopulateSpecifications(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, translationLocalizer, htmlContentProvider);
                    GetProductDataUtilities.PopulateProperties(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, productDefinition, productCustomDefinitions);
                    GetProductDataUtilities.PopulateWarehouses(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, product, visibleKitProductIds, productWarehouseDefinition, productWarehouseCustomDefinitions);
                    GetProductDataUtilities.PopulateAttributes(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, translationLocalizer);
                    // The sets stay null when variant traits were not requested or the DTO's id is
                    // not a style parent key; PopulateVariantTraits then receives null for them.
                    ISet<Guid> visibleVariantTraitIds = null;
                    ISet<Guid> visibleTraitValueIds = null;
                    result.VisibleVariantTraitIdsByProduct?.TryGetValue(productDto.Id, out visibleVariantTraitIds);
                    result.VisibleTraitValueIdsByProduct?.TryGetValue(productDto.Id, out visibleTraitValueIds);
                    GetProductDataUtilities.PopulateVariantTraits(parameter.GetProductDataParameter, result.GetProductDataResult, productDto, visibleVariantTraitIds, visibleTraitValueIds, translationLocalizer);
                    GetProductDataUtilities.PopulateBadges(parameter.GetProductDataParameter, result.GetProductDataResult, productDto);
                }
            }

            // The warning lists the product numbers of all unmatched DTOs in one message.
            if (productDtosWithNoCorrespondingDataProduct.Any())
            {
                LogHelper.For(this).Warn($"Product {string.Join(", ", productDtosWithNoCorrespondingDataProduct.Select(o => o.ProductNumber))} was found in the search index but not in the database");

                // The ids go into a HashSet so each membership check in the filter is a
                // constant-time lookup.
                var ids = productDtosWithNoCorrespondingDataProduct.Select(o => o.Id).ToHashSet();
                result.ProductDtos = result.ProductDtos.Where(o => !ids.Contains(o.Id)).ToArray();
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Collects the product ids named by kit section options, skipping options without one, and
        /// asks the search provider which are visible. Kit products that are loaded variants count
        /// as visible when their style parent is visible. Example: options reference A and variant
        /// V of parent P; if search returns A for the ids and P for the parents, the result is [A,
        /// V].
        /// </summary>
        internal List<Guid> GetVisibleKitProductIds(GetProductDataResult result)
        {
            var allKitProductIds = result.ProductKitSectionOptions?.Values.SelectMany(o => o)
                .Where(o => o.ProductId.HasValue).Select(o => o.ProductId!.Value).ToList() ?? new List<Guid>();
            // No kit products means no search call and an empty list.
            if (!allKitProductIds.Any())
            {
                return new List<Guid>();
            }

            var standaloneProductIds = this.productSearchProvider.Value.GetVisibleProducts(allKitProductIds);

            // Only kit ids present in result.Products with a style parent are treated as variants.
            var variantKitProducts = result.Products.Where(o => allKitProductIds.Contains(o.Key) && o.Value.StyleParentId.HasValue).ToList();
            if (!variantKitProducts.Any())
            {
                return standaloneProductIds;
            }

            // Visibility of the variants' parents is asked in a single call.
            var visibleVariantParentIds = this.productSearchProvider.Value.GetVisibleProducts(variantKitProducts.Where(o => o.Value.StyleParentId.HasValue).Select(o => o.Value.StyleParentId!.Value).ToList());
            var visibleVariantIds = variantKitProducts.Where(o => o.Value.StyleParentId.HasValue && visibleVariantParentIds.Contains(o.Value.StyleParentId.Value)).Select(o => o.Value.Id).ToList();

            return standaloneProductIds.Concat(visibleVariantIds).ToList();
        }

        /// <summary>
        /// Adds an empty set for the product's style parent to both dictionaries only when the key
        /// is missing, so children of the same parent share one set.
        /// </summary>
        private void PopulateDictionaries(GetProductCollectionResult result, Product product)
        {
            if (!result.VisibleTraitValueIdsByProduct.ContainsKey(product.StyleParentId.Value))
            {
                result.VisibleTraitValueIdsByProduct.Add(product.StyleParentId.Value, new List<Guid>().ToHashSet());
            }

            if (!result.VisibleVariantTraitIdsByProduct.ContainsKey(product.StyleParentId.Value))
            {
                result.VisibleVariantTraitIdsByProduct.Add(product.StyleParentId.Value, new List<Guid>().ToHashSet());
            }
        }

        /// <summary>
        /// For each loaded product marked CantBuy whose id is a visible kit product, attaches its
        /// rule manager and clauses, then replaces CantBuy with the visibility rules engine's
        /// result. Products not marked CantBuy are left alone.
        /// </summary>
        private void PopulateVisibleKitProduct(GetProductCollectionParameter parameter, GetProductCollectionResult result, List<Guid> visibleKitProductIds)
        {
            // Bill-to and ship-to from the site context are built once and passed to every engine
            // call.
            var internalParameters = new List<object> { parameter.SiteContext.BillTo, parameter.SiteContext.ShipTo };

            foreach (var product in result.GetProductDataResult.Products.Values.Where(o => o.CantBuy && visibleKitProductIds.Contains(o.Id)))
            {
                if (product.RuleManagerId.HasValue)
                {
                    // Both the rule manager and its clauses are looked up by RuleManagerId; the
                    // clauses are attached only when both lookups return a value.
                    product.RuleManager = result.GetProductDataResult.RuleManagers.NullableGetValueOrDefault(product.RuleManagerId.Value);
                    var ruleClauses = result.GetProductDataResult.RuleClauses.NullableGetValueOrDefault(product.RuleManagerId.Value);
                    if (product.RuleManager != null && ruleClauses != null)
                    {
                        product.RuleManager.RuleClauses = ruleClauses;
                    }
                }

                // CantBuy is overwritten with whatever the engine returns for this product and
                // context.
                product.CantBuy = this.productVisibilityRulesEngine.Value.Execute(product, internalParameters);
            }
        }
    }
}
