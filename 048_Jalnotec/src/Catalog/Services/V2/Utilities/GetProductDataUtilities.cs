/*
 * Fills the sections of a ProductDto from a GetProductDataResult that has already been loaded,
 * looking up its dictionaries by product, badge, warehouse or trait id. Most Populate methods
 * first check a flag on GetProductDataParameter and return early, which leaves that section
 * unchanged. When the flag is set but the result holds nothing for the product, they assign an
 * empty collection. PopulateDetail has to run before GetTrackInventory, and
 * PopulateWarehousesForConfiguredProduct reuses the ProductDetail that PopulateDetail stores.
 * PopulateContextData turns site settings into permission flags, and GetCanAddToCart depends on
 * the CanConfigure value set just before it is called.
 */
namespace Jalnotec.Catalog.Services.V2.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using FastMember;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.Services.V2.Dtos.Product;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Helpers;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Parameters;
    using Jalnotec.Data.Repositories.Results;
    using Jalnotec.Public.Core.Extensions;
    using ProductDto = Jalnotec.Catalog.Services.V2.Dtos.Product.ProductDto;
    using SpecificationDto = Jalnotec.Catalog.Services.V2.Dtos.Product.SpecificationDto;
    using WarehouseDto = Jalnotec.Catalog.Services.V2.Dtos.Product.WarehouseDto;
    using ConfigurationType = Jalnotec.Data.Entities.Configuration.ConfigurationType;

    public static class GetProductDataUtilities
    {
        /// <summary>
        /// Runs whether or not any parameter flag is set. Kit section options whose product is not
        /// in visibleKitProductIds are left out of the detail.
        /// </summary>
        public static void PopulateDetail(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto, Product product, List<Guid> visibleKitProductIds = null)
        {
            productDto.ProductDetail = GetProductDetailDto(result, productDto, product, visibleKitProductIds);
            // Must come after ProductDetail is assigned, because GetTrackInventory reads
            // productDto.ProductDetail.ProductKitSections for configured products.
            productDto.TrackInventory = GetTrackInventory(result, productDto, product);
        }

        public static void PopulateContent(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto, Product product, Lazy<IHtmlContentProvider> htmlContentProvider)
        {
            if (!parameter.GetContent)
            {
                return;
            }

            // The lazy HTML provider is resolved only here, so nothing creates it when content was
            // not requested.
            productDto.ProductContent = new ContentDto(product, result, htmlContentProvider.Value);
        }

        public static void PopulateImages(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto)
        {
            if (!parameter.GetImages)
            {
                return;
            }

            // The check below covers both a product with no images and a product with an empty
            // image list, and either one gets an empty list.
            var productImages = result.ProductImages.NullableGetValueOrDefault(productDto.Id);

            if (productImages.IsNullOrEmpty())
            {
                productDto.ProductImages = new List<ProductImageDto>();
                return;
            }

            // The alt text falls back from the title to the product number and then to an empty
            // string. With a blank title and product number "ABC-1", every image gets "ABC-1".
            var defaultImageAltText = productDto.ProductTitle.IsNotBlank()
                ? productDto.ProductTitle
                : productDto.ProductNumber.IsNotBlank()
                    ? productDto.ProductNumber
                    : string.Empty;

            // Each image gets the translation properties stored under its own image id, not under
            // the product id.
            productDto.ProductImages = productImages
                .Select(o => new ProductImageDto(
                    o,
                    defaultImageAltText,
                    translationProperties: result.TranslationProperties.NullableGetValueOrDefault(o.Id)))
                .ToList();
        }

        public static void PopulateBadges(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto)
        {
            if (!parameter.GetBadges)
            {
                return;
            }

            // Each product-badge link is joined to its Badge by BadgeId, and links with no
            // matching badge are dropped. If the product has no entry, the whole ?. chain yields
            // null and the ?? gives an empty array. Results are ordered by SortOrder and then
            // Name.
            productDto.ProductBadges = result.ProductBadges
                .NullableGetValueOrDefault(productDto.Id)
                ?.Select(o => new { ProductBadge = o, Badge = result.Badges.NullableGetValueOrDefault(o.BadgeId) })
                .Where(o => o.Badge != null)
                .Select(o => new BadgeDto(o.Badge, translationProperties: result.TranslationProperties.NullableGetValueOrDefault(o.Badge.Id)))
                .OrderBy(o => o.SortOrder).ThenBy(o => o.Name).ToArray() ?? Array.Empty<BadgeDto>();
        }

        public static void PopulateDocuments(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto)
        {
            if (!parameter.GetDocuments)
            {
                return;
            }

            // Each document row maps one-to-one to a DocumentDto. A product with no entry gets an
            // empty array.
            productDto.ProductDocuments = result.Documents
                .NullableGetValueOrDefault(productDto.Id)
                ?.Select(o => new DocumentDto(o)).ToArray() ?? Array.Empty<DocumentDto>();
        }

        public static void PopulateSpecifications(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto, Lazy<ITranslationLocalizer> translationLocalizer, Lazy<IHtmlContentProvider> htmlContentProvider)
        {
            if (!parameter.GetSpecifications)
            {
                return;
            }

            // The content for each specification is looked up by its ContentManagerId.
            // Specifications whose resulting HtmlContent is blank are dropped before the array is
            // built.
            productDto.ProductSpecifications = result.Specifications
                .NullableGetValueOrDefault(productDto.Id)
                ?.Select(o => new SpecificationDto(o, result.SpecificationContents.NullableGetValueOrDefault(o.ContentManagerId), translationLocalizer.Value, htmlContentProvider.Value))
                .Where(o => o.HtmlContent.IsNotBlank()).ToArray() ?? Array.Empty<SpecificationDto>();

            // This runs on the filtered array, so ReplaceBadHtml is applied only to specifications
            // that were kept. It does nothing when the array is empty.
            foreach (var contentDto in productDto.ProductSpecifications)
            {
                contentDto.HtmlContent = contentDto.HtmlContent.ReplaceBadHtml();
            }
        }

        public static void PopulateProperties(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto)
        {
            // Passing nulls makes the full overload load the Product entity and property
            // definitions itself.
            PopulateProperties(parameter, result, productDto, null, null);
        }

        public static void PopulateProperties(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto, EntityDefinitionDto entityDefinition, IDictionary<string, PropertyDefinitionDto> propertyDefinitions)
        {
            // Unlike the other Populate methods, a product with no custom-property entry leaves
            // productDto untouched rather than receiving an empty value.
            if (parameter.GetProperties && result.ProductProperties.TryGetValue(productDto.Id, out var customProperties))
            {
                // Definitions are loaded only when they are needed. A caller filling many products
                // can pass them in so the same lookup is reused.
                entityDefinition = entityDefinition ?? HandlerBase.GetEntityDefinition(nameof(Product));
                propertyDefinitions = propertyDefinitions ?? HandlerBase.GetVisibleCustomPropertyDefinitionDictionary(entityDefinition.Properties);

                HandlerBase.CopyCustomPropertiesToResult(
                    entityDefinition,
                    propertyDefinitions,
                    customProperties.ToDictionary(o => o.Name, o => o.Value),
                    productDto);
            }
        }

        public static void PopulateWarehouses(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto, Product product, List<Guid> visibleKitProductIds = null)
        {
            // Passes null definitions, so the ProductWarehouse definitions are loaded inside the
            // full overload.
            PopulateWarehouses(parameter, result, productDto, product, visibleKitProductIds, null, null);
        }

        public static void PopulateWarehouses(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto, Product product, List<Guid> visibleKitProductIds, EntityDefinitionDto entityDefinition, IDictionary<string, PropertyDefinitionDto> propertyDefinitions)
        {
            if (!parameter.GetWarehouses)
            {
                return;
            }

            entityDefinition = entityDefinition ?? HandlerBase.GetEntityDefinition(nameof(ProductWarehouse));
            propertyDefinitions = propertyDefinitions ?? HandlerBase.GetVisibleCustomPropertyDefinitionDictionary(entityDefinition.Properties);

            // Only Fixed configurations are sent to the kit-based calculation, with no selected
            // ids. Every other configuration type uses the product's own warehouse rows below.
            if (productDto.ConfigurationType == ConfigurationType.Fixed.ToString())
            {
                PopulateWarehousesForConfiguredProduct(parameter, result, productDto, product, visibleKitProductIds, null, entityDefinition, propertyDefinitions);
                return;
            }

            // Each product-warehouse row is joined to its Warehouse, and rows with no matching
            // warehouse are dropped. Unit-of-measure data comes from the parent product id, and
            // custom properties come from each row's id.
            productDto.ProductWarehouses = result.ProductWarehouses
                .NullableGetValueOrDefault(productDto.Id)
                ?.Select(o => new { ProductWarehouse = o, Warehouse = result.Warehouses.NullableGetValueOrDefault(o.WarehouseId) })
                .Where(o => o.Warehouse != null)
                .Select(o => new WarehouseDto(
                    o.Warehouse,
                    o.ProductWarehouse,
                    productDto.Id,
                    result.ProductUnitOfMeasures.NullableGetValueOrDefault(productDto.Id),
                    result.ProductWarehouseProperties.NullableGetValueOrDefault(o.ProductWarehouse.Id),
                    entityDefinition,
                    propertyDefinitions))
                .ToArray() ?? Array.Empty<WarehouseDto>();
        }

        /// <summary>
        /// Computes how many complete kits each warehouse can supply, based on the stock of the kit
        /// component products.
        /// </summary>
        public static void PopulateWarehousesForConfiguredProduct(
            GetProductDataParameter parameter,
            GetProductDataResult result,
            ProductDto productDto,
            Product product,
            List<Guid> visibleKitProductIds,
            List<Guid> selectedKitProductIds,
            EntityDefinitionDto entityDefinition,
            IDictionary<string, PropertyDefinitionDto> propertyDefinitions)
        {
            if (!parameter.GetWarehouses)
            {
                return;
            }

            entityDefinition = entityDefinition ?? HandlerBase.GetEntityDefinition(nameof(ProductWarehouse));
            propertyDefinitions = propertyDefinitions ?? HandlerBase.GetVisibleCustomPropertyDefinitionDictionary(entityDefinition.Properties);

            // Reuses the detail from PopulateDetail when it exists. Otherwise it builds one with
            // the same visibility filter but does not store it on productDto.
            var productDetail = productDto.ProductDetail
                ?? GetProductDetailDto(result, productDto, product, visibleKitProductIds);

            List<SectionOptionDto> kitProductOptions;

            if (productDto.ConfigurationType == ConfigurationType.Fixed.ToString())
            {
                // A Fixed kit uses every option across all sections that references a product.
                kitProductOptions = productDetail.ProductKitSections
                    .SelectMany(o => o.ProductKitSectionOptions)
                    .Where(o => o.ProductId.HasValue)
                    .ToList();
            }
            else if (productDto.ConfigurationType == ConfigurationType.Standard.ToString())
            {
                kitProductOptions = new List<SectionOptionDto>();

                foreach (var section in productDetail.ProductKitSections)
                {
                    SectionOptionDto option;

                    if (selectedKitProductIds != null)
                    {
                        option = section.ProductKitSectionOptions.FirstOrDefault(o => selectedKitProductIds.Contains(o.Id));
                    }
                    else
                    {
                        option = section.ProductKitSectionOptions.FirstOrDefault(o => o.Selected);
                    }

                    if (option == null || !option.ProductId.HasValue)
                    {
                        // If any section has no chosen option with a product, the method returns
                        // without assigning ProductWarehouses, so any earlier value stays.
                        return;
                    }

                    kitProductOptions.Add(option);
                }
            }
            else
            {
                // Any other configuration type also leaves ProductWarehouses unchanged.
                return;
            }

            // For each option, its component product and that product's warehouse rows are looked
            // up, and options missing either are dropped. The rows are then expanded to one entry
            // per component-warehouse pair, and pairs whose warehouse is unknown are removed.
            productDto.ProductWarehouses = kitProductOptions
                .Select(o => new
                {
                    KitProduct = result.Products.NullableGetValueOrDefault(o.ProductId.Value),
                    KitProductWarehouses = result.ProductWarehouses.NullableGetValueOrDefault(o.ProductId.Value),
                    KitProductOptionQty = o.Quantity,
                })
                .Where(o => o.KitProduct != null && o.KitProductWarehouses != null)
                .SelectMany(o => o.KitProductWarehouses.Select(p => new
                {
                    o.KitProduct,
                    KitProductWarehouse = p,
                    KitWarehouse = result.Warehouses.NullableGetValueOrDefault(p.WarehouseId),
                    o.KitProductOptionQty,
                }))
                .Where(o => o.KitWarehouse != null)
                .Select(o => new WarehouseDto(
                    o.KitWarehouse,
                    o.KitProductWarehouse,
                    o.KitProduct.Id,
                    result.ProductUnitOfMeasures.NullableGetValueOrDefault(o.KitProduct.Id),
                    result.ProductWarehouseProperties.NullableGetValueOrDefault(o.KitProductWarehouse.Id),
                    entityDefinition,
                    propertyDefinitions)
                {
                    QtyAvailable = Math.Floor(o.KitProductWarehouse.QtyAvailable / o.KitProductOptionQty), // Factor in the option qty
                })
                .GroupBy(o => new { o.WarehouseId, o.Name, o.Description })
                .Select(group => new WarehouseDto(
                    productDto.Id,
                    group.Key.WarehouseId,
                    productDto.Id,
                    group.Key.Name,
                    group.Key.Description,
                    kitProductOptions.All(o => group.Select(p => p.ProductId).Contains(o.ProductId.Value))
                        ? group.Min(o => o.QtyAvailable)
                        : decimal.Zero))
                .ToArray();
        }

        public static void PopulateAttributes(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto, Lazy<ITranslationLocalizer> translationLocalizer)
        {
            if (!parameter.GetAttributes)
            {
                return;
            }

            // Attribute rows arrive flat, one per value. Grouping on all the type-level fields
            // turns them into one AttributeTypeDto per type, holding its values ordered by
            // SortOrder and then display text.
            productDto.ProductAttributeTypes = result.Attributes
                .NullableGetValueOrDefault(productDto.Id)
                ?.GroupBy(o => new
                {
                    o.AttributeTypeId,
                    o.Name,
                    o.Label,
                    o.IsFilter,
                    o.IsComparable,
                    o.IsSearchable,
                    o.IncludeOnProduct,
                    o.AttributeTypeSortOrder,
                })
                .Select(group => new AttributeTypeDto(
                    new AttributeType
                    {
                        Id = group.Key.AttributeTypeId,
                        Name = group.Key.Name,
                        Label = group.Key.Label,
                        IsFilter = group.Key.IsFilter,
                        IsComparable = group.Key.IsComparable,
                        IsSearchable = group.Key.IsSearchable,
                        IncludeOnProduct = group.Key.IncludeOnProduct,
                        IsActive = true,
                    },
                    translationLocalizer.Value)
                {
                    // A type with no sort order is given int.MaxValue, so it sorts after every
                    // type that has one and is then ordered by Label.
                    SortOrder = group.Key.AttributeTypeSortOrder.GetValueOrDefault(int.MaxValue),
                    AttributeValues = group
                        .Select(o => new AttributeValueDto(
                            new AttributeValue
                            {
                                Id = o.AttributeValueId,
                                Value = o.Value,
                                SortOrder = o.SortOrder,
                                IsActive = true,
                            },
                            translationLocalizer.Value))
                        .OrderBy(o => o.SortOrder).ThenBy(o => o.ValueDisplay).ToList(),
                })
                .OrderBy(o => o.SortOrder).ThenBy(o => o.Label).ToArray() ?? Array.Empty<AttributeTypeDto>();
            // After sorting, SortOrder is replaced by the zero-based position. For example, types
            // sorted 2, 5 and null become 0, 1 and 2.
            var sortOrder = 0;
            foreach (var attributeType in productDto.ProductAttributeTypes)
            {
                attributeType.SortOrder = sortOrder;
                sortOrder++;
            }
        }

        [Obsolete("Use method with visibleVariantTraitIds and visibleTraitValueIds instead")]
        public static void PopulateVariantTraits(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto, Lazy<ITranslationLocalizer> translationLocalizer)
        {
            if (!parameter.GetVariantTraits)
            {
                return;
            }

            productDto.ProductVariantTraits = result.VariantTraits
                .NullableGetValueOrDefault(productDto.VariantTypeId)
                ?.Select(o => new VariantTraitDto(o, result.TraitValues.NullableGetValueOrDefault(o.Id), translationLocalizer.Value, result.TranslationProperties)
                )
                .ToArray() ?? Array.Empty<VariantTraitDto>();
        }

        public static void PopulateVariantTraits(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto, ISet<Guid> visibleVariantTraitIds, ISet<Guid> visibleTraitValueIds, Lazy<ITranslationLocalizer> translationLocalizer)
        {
            if (!parameter.GetVariantTraits)
            {
                return;
            }

            // A null visibleVariantTraitIds produces an empty list, not every trait.
            if (visibleVariantTraitIds == null)
            {
                productDto.ProductVariantTraits = new List<VariantTraitDto>();
                return;
            }

            // Traits are kept only if their id is in visibleVariantTraitIds. Trait values are kept
            // only if their id is in visibleTraitValueIds, and a null value set keeps no values.
            productDto.ProductVariantTraits = result.VariantTraits
                .NullableGetValueOrDefault(productDto.VariantTypeId)
                ?.Where(o => visibleVariantTraitIds.Contains(o.Id))
                .Select(o => new VariantTraitDto(
                    o,
                    result.TraitValues.NullableGetValueOrDefault(o.Id)?.Where(p => visibleTraitValueIds?.Contains(p.Id) ?? false),
                    translationLocalizer.Value,
                    result.TranslationProperties))
                .ToArray() ?? Array.Empty<VariantTraitDto>();
        }

        public static void PopulateChildTraitValues(GetProductDataParameter parameter, GetProductDataResult result, ProductDto productDto, Lazy<ITranslationLocalizer> translationLocalizer)
        {
            if (!parameter.GetChildTraitValues)
            {
                return;
            }

            // Child trait values are read from the product id, not from VariantTypeId. A product
            // with no entry gets an empty array.
            productDto.ChildTraitValues = result.ChildTraitValues
                .NullableGetValueOrDefault(productDto.Id)
                ?.Select(o => new ChildTraitValueDto(o, translationLocalizer.Value))
                .ToArray() ?? Array.Empty<ChildTraitValueDto>();
        }

        public static void PopulateContextData(GetProductSettingsResult getProductSettingsResult, ISiteContext siteContext, ProductDto productDto)
        {
            // The back-order setting is chosen by whether the site's fulfillment method equals
            // PickUp. Any other method uses the delivery setting. A discontinued product can never
            // back-order.
            productDto.CanBackOrder = (siteContext.FulfillmentMethod.Equals(FulfillmentMethod.PickUp.ToString()) ? getProductSettingsResult.AllowBackOrderForPickup : getProductSettingsResult.AllowBackOrderForDelivery)
                && !productDto.IsDiscontinued;
            // Only Advanced configuration, compared without regard to case, makes a product
            // configurable. Such a product then has its price and unit of measure hidden.
            productDto.CanConfigure = productDto.ConfigurationType.EqualsIgnoreCase(ConfigurationType.Advanced.ToString()) && getProductSettingsResult.CanAddToCart;
            productDto.CanShowPrice = getProductSettingsResult.CanSeePrices && !productDto.CanConfigure;
            productDto.CanShowUnitOfMeasure = !productDto.ConfigurationType.EqualsIgnoreCase(ConfigurationType.Advanced.ToString());
            // Must follow the CanConfigure assignment, because GetCanAddToCart reads
            // productDto.CanConfigure.
            productDto.CanAddToCart = GetCanAddToCart(productDto, getProductSettingsResult);
            // Wish lists are allowed only for active, unconfigured products that are not variant
            // parents, meaning they have no VariantTypeId.
            productDto.CanAddToWishlist = getProductSettingsResult.CanAddToCart
                && productDto.IsActive
                && productDto.ConfigurationType.EqualsIgnoreCase(ConfigurationType.None.ToString())
                && !productDto.VariantTypeId.HasValue;
        }

        /// <summary>
        /// Points a variant child's canonical URL at its parent's canonical path plus an option
        /// query. For example, a parent path "/shirt" with ErpNumber "SH-RED" gives
        /// "/shirt?option=SH-RED".
        /// </summary>
        public static void PopulateVariantCanonicalUrl(GetProductDataResult result, Product variantChild, ProductDto variantChildDto, ICatalogPathBuilder catalogPathBuilder, ISiteContext siteContext)
        {
            // A null ParentProducts dictionary or a missing parent leaves CanonicalUrl unchanged.
            var parentProduct = result.ParentProducts?.NullableGetValueOrDefault(variantChild.StyleParentId);

            if (parentProduct == null)
            {
                return;
            }

            // The path builder is given a new Product that has only Id and UrlSegment set.
            var parentCanonicalUrl = catalogPathBuilder.MakeCanonicalProductUrlPath(new Product { Id = parentProduct.Id, UrlSegment = parentProduct.UrlSegment });
            variantChildDto.CanonicalUrl = $"{parentCanonicalUrl}?option={variantChild.ErpNumber}";
        }

        /// <summary>
        /// Returns the translated value of a string property, falling back to the entity's own
        /// value.
        /// </summary>
        public static string GetTranslation<T>(IEnumerable<TranslationProperty> translationProperties, T entity, System.Linq.Expressions.Expression<Func<T, string>> propertySelector)
        {
            // Only a direct property access such as o => o.Name is accepted. A field, a method
            // call or a null selector leaves the name null and throws.
            var propertyName = ((propertySelector?.Body as System.Linq.Expressions.MemberExpression)?.Member as PropertyInfo)?.Name;
            if (propertyName == null)
            {
                throw new ArgumentException($"The specified {nameof(propertySelector)} does not seem to evaluate to a property on the type {typeof(T)}.");
            }

            // Translations are matched by property name without regard to case. A blank translated
            // value counts as missing.
            var translatedValue = translationProperties?.FirstOrDefault(o => o.Name.EqualsIgnoreCase(propertyName))?.TranslatedValue;
            if (!translatedValue.IsBlank())
            {
                return translatedValue;
            }

            // FastMember reads the property by name at runtime. A value that is not a string comes
            // back as null because of the as cast.
            var accessor = TypeAccessor.Create(typeof(T));
            var propertyValue = accessor[entity, propertyName];

            return propertyValue as string;
        }

        private static DetailDto GetProductDetailDto(GetProductDataResult result, ProductDto productDto, Product product, ICollection<Guid> visibleKitProductIds)
        {
            // Builds the DetailDto from the product's kit sections and the visible options within
            // them.
            var (productKitSections, productKitSectionOptions) = GetProductKitSectionsAndOptions(result, productDto, visibleKitProductIds);

            return new DetailDto(productDto, product, productKitSections, productKitSectionOptions, result);
        }

        private static (ICollection<ProductKitSection> ProductKitSections, ICollection<ProductKitSectionOption> ProductKitSectionOptions) GetProductKitSectionsAndOptions(GetProductDataResult result, ProductDto productDto, ICollection<Guid> visibleKitProductIds)
        {
            // A product with no kit sections gets two empty lists.
            var productKitSections = result.ProductKitSections.NullableGetValueOrDefault(productDto.Id);

            if (productKitSections == null)
            {
                return (new List<ProductKitSection>(), new List<ProductKitSectionOption>());
            }

            // A null visibleKitProductIds is treated as empty, so every option that references a
            // product is filtered out.
            visibleKitProductIds = visibleKitProductIds ?? new List<Guid>();

            // Options from all sections are flattened into one list. Null options are dropped.
            // Options with no ProductId are always kept, and the rest are kept only if their
            // product is visible.
            var productKitSectionOptions = productKitSections
                .SelectMany(o => result.ProductKitSectionOptions.NullableGetValueOrDefault(o.Id) ?? new List<ProductKitSectionOption>())
                .Where(o => o != null && (!o.ProductId.HasValue || visibleKitProductIds.Contains(o.ProductId.Value)))
                .ToList();

            return (productKitSections, productKitSectionOptions);
        }

        /// <summary>
        /// The checks run in order, and the first failing rule returns false.
        /// </summary>
        private static bool GetCanAddToCart(ProductDto productDto, GetProductSettingsResult getProductSettingsResult)
        {
            if (!productDto.IsActive)
            {
                return false;
            }

            if (!getProductSettingsResult.CanAddToCart)
            {
                return false;
            }

            if (productDto.VariantTypeId.HasValue)
            {
                return false;
            }

            if (productDto.CanConfigure)
            {
                return false;
            }

            // Even when everything else passes, only None and Fixed configurations can be added to
            // the cart. This check uses a case-sensitive == comparison.
            if (!(productDto.ConfigurationType == ConfigurationType.None.ToString() || productDto.ConfigurationType == ConfigurationType.Fixed.ToString()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Decides inventory tracking for configured products from their kit components, and for
        /// other products from the product itself.
        /// </summary>
        private static bool GetTrackInventory(GetProductDataResult result, ProductDto productDto, Product product)
        {
            if (!product.IsConfigured)
            {
                return product.TrackInventory;
            }

            var kitProductIds = new List<Guid>();

            // For a Fixed configuration, every option that references a product counts as a
            // component.
            if (product.IsFixedConfiguration)
            {
                kitProductIds = productDto.ProductDetail.ProductKitSections
                    .SelectMany(o => o.ProductKitSectionOptions)
                    .Where(o => o.ProductId.HasValue)
                    .Select(o => o.ProductId.Value)
                    .ToList();
            }
            else
            {
                var selectedKitProductIds = productDto.ProductDetail.ProductKitSections
                    .SelectMany(o => o.ProductKitSectionOptions)
                    .Where(o => o.ProductId.HasValue && o.Selected)
                    .Select(o => o.ProductId.Value)
                    .ToList();

                // The selection is used only when the number of selected product options equals
                // the number of sections. With 3 sections and 2 selections, the product's own flag
                // is used instead.
                if (selectedKitProductIds.Count == productDto.ProductDetail.ProductKitSections.Count)
                {
                    kitProductIds = selectedKitProductIds;
                }
            }

            if (!kitProductIds.Any())
            {
                return product.TrackInventory;
            }

            // The kit is tracked if any component tracks inventory. Components missing from
            // result.Products count as not tracked.
            return kitProductIds
                .Select(o => result.Products.NullableGetValueOrDefault(o))
                .Any(o => o != null && o.TrackInventory);
        }
    }
}
