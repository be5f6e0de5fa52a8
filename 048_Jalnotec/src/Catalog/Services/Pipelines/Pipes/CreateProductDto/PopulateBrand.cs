/*
 * Adds brand details to the product DTO, and the product line as well when the product has one.
 * The pipe does nothing unless the caller asked for the brand, the product has a brand id, and
 * brands are enabled in the catalog general settings. The name, URL segment, logo alt text and
 * product line name come from the entity translation service. The logo image paths are copied as
 * stored.
 */
namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDto
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Core;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Data.Entities;

    [SuppressMessage("ReSharper", "PossibleNullReferenceException", Justification = "Preconditions checked for null.")]
    public sealed class PopulateBrand : IPipe<CreateProductDtoParameter, CreateProductDtoResult>
    {
        #region Fields

        private Lazy<IEntityTranslationService> entityTranslationService;

        private Lazy<ICatalogPathBuilder> catalogPathBuilder;

        private Lazy<CatalogGeneralSettings> catalogGeneralSettings;

        #endregion

        #region Constructors

        public PopulateBrand(Lazy<IEntityTranslationService> entityTranslationService, Lazy<ICatalogPathBuilder> catalogPathBuilder, Lazy<CatalogGeneralSettings> catalogGeneralSettings)
        {
            this.entityTranslationService = entityTranslationService;
            this.catalogPathBuilder = catalogPathBuilder;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        #endregion

        #region Public Properties

        public int Order
        {
            get { return 2400; }
        }

        #endregion

        #region Public Methods

        public CreateProductDtoResult Execute(IUnitOfWork unitOfWork, CreateProductDtoParameter parameter, CreateProductDtoResult result)
        {
            // The settings check comes last in this short-circuit condition. As a result, the lazy
            // settings object is only resolved for requests that asked for a brand on a product
            // that has one.
            if (!parameter.GetBrand || !parameter.Product.BrandId.HasValue || !this.catalogGeneralSettings.Value.EnableBrands)
            {
                return result;
            }

            Product product = parameter.Product;

            // The URL segment is translated once and then reused twice: as the DTO's UrlSegment
            // and as the input for the brand detail path.
            string brandUrlSegment = this.entityTranslationService.Value.TranslateProperty(product.Brand, o => o.UrlSegment);
            result.ProductDto.Brand = new BrandDto
            {
                Id = product.Brand.Id,
                Name = this.entityTranslationService.Value.TranslateProperty(product.Brand, o => o.Name),
                UrlSegment =
                    brandUrlSegment,
                LogoSmallImagePath = product.Brand.LogoSmallImagePath,
                LogoLargeImagePath = product.Brand.LogoLargeImagePath,
                LogoImageAltText = this.entityTranslationService.Value.TranslateProperty(product.Brand, o => o.LogoAltText),
                DetailPagePath =
                    product.IndexStatus == WebsiteIndexStatus.NonIndexable
                        ? null
                        : this.catalogPathBuilder.Value.MakeBrandDetailUrlPath(brandUrlSegment, (Language)null, (string)null)
            };

            // This check sits after the brand guard. So a product line is only added for products
            // that also pass the brand checks; a product with a line but no brand id gets neither.
            if (!parameter.Product.ProductLineId.HasValue)
            {
                return result;
            }

            result.ProductDto.ProductLine = new ProductLineDto
            {
                Id = product.ProductLine.Id,
                Name = this.entityTranslationService.Value.TranslateProperty(product.ProductLine, o => o.Name)
            };

            return result;
        }

        #endregion
    }
}
