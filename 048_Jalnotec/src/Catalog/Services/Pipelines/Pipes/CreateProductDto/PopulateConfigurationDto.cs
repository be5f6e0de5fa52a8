/*
 * Builds the legacy configuration (kit sections and their options) on a product DTO being created,
 * when the product is configured and has kit sections. Execute collects the product ids referenced
 * by section options and loads their DTOs through the product service in one call, without prices
 * and without nested configurations. It then hands those DTOs, keyed by id, to
 * CreateConfigurationDto. CreateConfigurationDto turns each section and its options into config
 * DTOs, taking option names, descriptions and purchase flags from the loaded products where
 * available. It also accepts V2 section DTOs, whose options are grouped by section id in the same
 * way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.RuleEngine.Contexts;
using Jalnotec.Core.Services.RuleEngine.Rules;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Public.Core.Extensions;
using V2ConfigSectionDto = Jalnotec.Catalog.Services.V2.Dtos.Product.ConfigSectionDto;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    public sealed class PopulateConfigurationDto : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        private readonly Lazy<IProductService> _productService;
        private readonly Lazy<IEntityTranslationService> _entityTranslationService;

        public PopulateConfigurationDto(Lazy<IProductService> productService, Lazy<IEntityTranslationService> entityTranslationService)
        {
            _productService = productService;
            _entityTranslationService = entityTranslationService;
        }
        
        public int Order => 900;

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            // Nothing to build when loading configurations is turned off, the product is not
            // configured, or it has no kit sections; the result passes through unchanged.
            if (parameter.SkipLoadingConfigurations || !parameter.Product.IsConfigured || parameter.Product.ProductKitSections.Count == 0)
            {
                return result;
            }

            IDictionary<Guid, ProductDto> productDtos = new Dictionary<Guid, ProductDto>();

            // The later OrderBy on options replaces the section ordering, but LINQ sorting is
            // stable, so options that tie on SortOrder and Name keep their section order. Options
            // with no ProductId are dropped because there is nothing to load for them.
            var productIds = parameter.Product.ProductKitSections
                .OrderBy(o => o.SortOrder)
                .ThenBy(o => o.SectionName)
                .SelectMany(o => o.ProductKitSectionOptions)
                .Where(o => o.ProductId.HasValue)
                .OrderBy(o => o.SortOrder)
                .ThenBy(o => o.Name)
                .Select(o => o.ProductId!.Value)
                .ToList();

            if (productIds.Any())
            {
                // Prices are not requested, and nested configurations are skipped so that loading
                // option products does not build their own configurations.
                var productCollectionResult = _productService.Value.GetProductCollection(new GetProductCollectionParameter
                {
                    ProductIds = productIds,
                    GetPrices = false,
                    SkipLoadingConfigurations = true,
                    IsConfigurationRequest = true
                });

                // A failed lookup ends this pipe with an error result that carries the service's
                // sub-code and message.
                if (productCollectionResult.ResultCode != ResultCode.Success)
                {
                    return PipelineHelper.CreateErrorPipelineResult(result, productCollectionResult.SubCode, productCollectionResult.Message);
                }

                // ToDictionary throws if the collection holds two DTOs with the same Id.
                productDtos = productCollectionResult.ProductDtos.ToDictionary(o => o.Id);
            }

            result.ProductDto.ConfigurationDto = CreateConfigurationDto(parameter.Product, parameter.Product.ProductKitSections.ToArray(), productDtos, _entityTranslationService.Value);

            return result;
        }

        /// <summary>
        /// Options are ordered by SortOrder then Name within sections ordered by SortOrder then
        /// SectionName. With skipTranslations false, any option that has a ProductId but no
        /// matching entry in productDtos is left out. The products map is read only for V2
        /// sections.
        /// </summary>
        internal static LegacyConfigurationDto CreateConfigurationDto(
            Product product,
            ICollection<IProductKitSection> productKitSections,
            IDictionary<Guid, ProductDto>? productDtos = null,
            IEntityTranslationService? entityTranslationService = null,
            bool skipTranslations = false,
            IDictionary<Guid, Product>? products = null)
        {
            if (!product.IsConfigured)
            {
                return null;
            }

            // A configured product without sections yields no configuration, matching the early
            // exit in Execute.
            if (productKitSections.IsNullOrEmpty())
            {
                return null;
            }

            // Options are grouped by their ProductKitSectionId, so a section with no options has
            // no key and is looped as an empty sequence.
            var sectionOptions = GetProductKitSectionOptions(productKitSections);

            LegacyConfigurationDto productKit = new LegacyConfigurationDto
            {
                IsKit = product.IsFixedConfiguration,
                Sections = new List<ConfigSectionDto>()
            };
            foreach (var section in productKitSections.OrderBy(o => o.SortOrder).ThenBy(o => o.SectionName))
            {
                // When translations are not skipped and no translation service is given, Label
                // ends up null, and option SectionName then falls back to SectionName.
                ConfigSectionDto configSectionDto = new ConfigSectionDto
                {
                    SectionName = section.SectionName,
                    Label = skipTranslations ? section.Label : entityTranslationService?.TranslateProperty(new ProductKitSection { Id = section.Id, Label = section.Label }, o => o.Label),
                    Options = new List<ConfigSectionOptionDto>()
                };

                productKit.Sections.Add(configSectionDto);
                foreach (var option in sectionOptions.NullableGetValueOrDefault(section.Id, null)?.OrderBy(o => o.SortOrder).ThenBy(o => o.Name) ?? Enumerable.Empty<IProductKitSectionOption>())
                {
                    ProductDto? productDto = null;
                    // With translations skipped, no product lookup is done and every option is
                    // kept with its own name and description.
                    if (!skipTranslations && option.ProductId != null)
                    {
                        productDtos?.TryGetValue(option.ProductId.Value, out productDto);
                        if (productDto == null)
                        {
                            continue;
                        }
                    }

                    Product? irisProduct = null;
                    // The exact-type check is needed alongside IsSubclassOf, because IsSubclassOf
                    // is false for the type itself.
                    if (section.GetType().IsSubclassOf(typeof(V2ConfigSectionDto)) 
                        || section.GetType() == typeof(V2ConfigSectionDto))
                    {
                        if (products != null && option.ProductId != null && products != null)
                        {
                            products.TryGetValue(option.ProductId.Value, out irisProduct);                            
                        }
                    }

                    // ProductName prefers the product's ERPNumber over the option name.
                    // Description prefers the product's ShortDescription, then the translated
                    // option description. CantBuy takes the V2 product's flag first, then the
                    // DTO's, and is otherwise false.
                    configSectionDto.Options.Add(new ConfigSectionOptionDto
                    {
                        SectionName = configSectionDto.Label.IsNotBlank() ? configSectionDto.Label : configSectionDto.SectionName,
                        SectionOptionId = option.Id,
                        SortOrder = option.SortOrder,
                        UserProductPrice = option.UseProductPrice,
                        Price = option.Price,
                        Selected = option.Selected,
                        ProductId = option.ProductId,
                        ProductName = skipTranslations ? option.Name : productDto?.ERPNumber ?? option.Name,
                        Description = skipTranslations ? option.Description : productDto?.ShortDescription ?? entityTranslationService?.TranslateProperty(new ProductKitSectionOption { Id = option.Id, Description = option.Description }, o => o.Description),
                        Quantity = option.Quantity,
                        CantBuy = irisProduct?.CantBuy ?? productDto?.CantBuy ?? false
                    });
                }
            }

            // HasDefaults is true only if every section has at least one selected option. For
            // example, sections with selections [true,false] and [false] give false, and a section
            // with no options also makes it false.
            productKit.HasDefaults = productKit.Sections.All(s => s.Options.Any(o => o.Selected));
            
            return productKit;
        }
        
        private static IDictionary<Guid, IProductKitSectionOption[]> GetProductKitSectionOptions(ICollection<IProductKitSection> productKitSections)
        {
            // The first section decides how all sections are cast. A later section of a different
            // type makes Cast throw InvalidCastException.
            var productKitSection = productKitSections.First();

            if (productKitSection is ProductKitSection)
            {
                return productKitSections.Cast<ProductKitSection>()
                    .SelectMany(o => o.ProductKitSectionOptions)
                    .GroupBy(o => o.ProductKitSectionId)
                    .ToDictionary(o => o.Key, o => o.Cast<IProductKitSectionOption>().ToArray());
            }

            if (productKitSection is V2ConfigSectionDto)
            {
                return productKitSections.Cast<V2ConfigSectionDto>()
                    .SelectMany(o => o.ProductKitSectionOptions)
                    .GroupBy(o => o.ProductKitSectionId)
                    .ToDictionary(o => o.Key, o => o.Cast<IProductKitSectionOption>().ToArray());
            }

            // Any other section type is rejected here.
            throw new ArgumentException("ProductKitSections must be of type ProductKitSection or V2 ConfigSectionDto");
        }
    }
}
