/*
 * Builds image data for each product, keyed by product id: small, medium and large paths, alt
 * text, and a list of all the product's images. Each size falls back from its translated path to
 * the medium path and then to the configured not-found path. When the result is the not-found path
 * and the product has a style parent, the parent's image is used, taken from the passed parent DTO
 * or from the parent entity. Paths not taken from the DTO go through MapImagePath, which prefers a
 * CDN link and otherwise makes site-relative paths absolute.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Context;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Common.HttpUtilities;
using IUnitOfWork = Jalnotec.Core.Interfaces.Data.IUnitOfWork;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateImages
{
    public sealed class PopulateImages : IPipe<PopulateImagesParameter, PopulateImagesResult>
    {
        private readonly IEntityTranslationService _entityTranslationService;

        private readonly IHttpContextAccessor _httpContextAccessor;

        private readonly IUrlHelper _urlHelper;
        private readonly CatalogGeneralSettings _catalogGeneralSettings;

        public PopulateImages(IEntityTranslationService entityTranslationService, IHttpContextAccessor httpContextAccessor, IUrlHelper urlHelper, CatalogGeneralSettings catalogGeneralSettings)
        {
            this._entityTranslationService = entityTranslationService;
            _httpContextAccessor = httpContextAccessor;
            _urlHelper = urlHelper;
            _catalogGeneralSettings = catalogGeneralSettings;
        }

        public int Order => 100;

        public PopulateImagesResult Execute(IUnitOfWork unitOfWork, PopulateImagesParameter parameter, PopulateImagesResult result)
        {
            foreach (Product product in parameter.Products)
            {
                // Without a primary image, a new empty ProductImage still gives the translation
                // calls an entity to read.
                ProductImage productImage = product.PrimaryImage ?? new ProductImage();
                string smallImagePath = _entityTranslationService.TranslateProperty<ProductImage>(productImage, (o => o.SmallImagePath));
                string mediumImagePath = _entityTranslationService.TranslateProperty<ProductImage>(productImage, (o => o.MediumImagePath));
                string largeImagePath = _entityTranslationService.TranslateProperty<ProductImage>(productImage, (o => o.LargeImagePath));
                // Small falls back to medium, medium falls back only to the not-found path, and
                // large falls back to medium. For example, an image with only a medium path gets
                // that path for all three sizes.
                PopulateImagesDto populateImagesDto = new PopulateImagesDto()
                {
                    ProductId = product.Id,
                    SmallImagePath = this.GetImagePath(parameter.StyledParentProductDto, product, ImageSize.Small, smallImagePath, mediumImagePath, _catalogGeneralSettings.NotFoundSmallImagePath),
                    MediumImagePath = this.GetImagePath(parameter.StyledParentProductDto, product, ImageSize.Medium, mediumImagePath, mediumImagePath, _catalogGeneralSettings.NotFoundMediumImagePath),
                    LargeImagePath = this.GetImagePath(parameter.StyledParentProductDto, product, ImageSize.Large, largeImagePath, mediumImagePath, _catalogGeneralSettings.NotFoundLargeImagePath)
                };
                // Worked out once and shared by the primary image and every image in the list.
                string defaultImageAltText = this.GetDefaultImageAltText(product);
                populateImagesDto.AltText = this.GetImageAltText(productImage, defaultImageAltText);
                // These paths are only translated. They do not go through GetImagePath or
                // MapImagePath, so they get no fallback, CDN link or absolute URL.
                populateImagesDto.ProductImages = product.ProductImages.Select(o => new ProductImageDto
                {
                    Id = o.Id,
                    Name = o.Name,
                    ImageType = o.ImageType,
                    AltText = this.GetImageAltText(o, defaultImageAltText),
                    SortOrder = o.SortOrder,
                    SmallImagePath = _entityTranslationService.TranslateProperty<ProductImage>(o, (p => p.SmallImagePath)),
                    MediumImagePath = _entityTranslationService.TranslateProperty<ProductImage>(o, (p => p.MediumImagePath)),
                    LargeImagePath = _entityTranslationService.TranslateProperty<ProductImage>(o, (p => p.LargeImagePath))
                }).ToList();
                result.PopulateImagesDtos.Add(product.Id, populateImagesDto);
            }
            return result;
        }


        internal enum ImageSize
        {
            Small,
            Medium,
            Large
        }


        /// <summary>
        /// Picks the current path, then the default path, then the not-found path. Only when the
        /// pick equals the not-found path and the product has a style parent does it look at the
        /// parent. A parent DTO's path is returned as is. Otherwise the parent's primary image path
        /// for this size is translated and passed back in, with the parent as the product, so the
        /// default and not-found paths carry over. A parent that has its own style parent is
        /// followed the same way.
        /// </summary>
        internal string GetImagePath(ProductDto styledParentProductDto, Product product, ImageSize imageSize, string currentImagePath, string defaultImagePath, string notFoundImagePath)
        {
            string imagePath = !currentImagePath.IsBlank() ? currentImagePath :
                !defaultImagePath.IsBlank() ? defaultImagePath :
                notFoundImagePath;
            // The comparison ignores case, so a current or default path that equals the not-found
            // path is treated as not found too.
            if (imagePath.EqualsIgnoreCase(notFoundImagePath))
            {
                if (product.StyleParentId.HasValue)
                {
                    if (styledParentProductDto != null)
                    {
                        switch (imageSize)
                        {
                            case ImageSize.Medium:
                                return styledParentProductDto.MediumImagePath;
                            case ImageSize.Small:
                                return styledParentProductDto.SmallImagePath;
                        }
                        // Large, or any other size, takes the parent's large path.
                        return styledParentProductDto.LargeImagePath;
                    }
                    else
                    {
                        // Needs product.StyleParent loaded when no parent DTO is given. A parent
                        // with no primary image uses an empty ProductImage.
                        ProductImage productImage = product.StyleParent.PrimaryImage ?? new ProductImage();
                        string parentImagePath;
                        switch (imageSize)
                        {
                            case ImageSize.Medium:
                                parentImagePath = _entityTranslationService.TranslateProperty<ProductImage>(productImage, (o => o.MediumImagePath));
                                break;
                            case ImageSize.Small:
                                parentImagePath = _entityTranslationService.TranslateProperty<ProductImage>(productImage, (o => o.SmallImagePath));
                                break;
                            default:
                                parentImagePath = _entityTranslationService.TranslateProperty<ProductImage>(productImage, (o => o.LargeImagePath));
                                break;
                        }
                        currentImagePath = parentImagePath;
                        return MapImagePath(this.GetImagePath(null, product.StyleParent, imageSize, currentImagePath, defaultImagePath, notFoundImagePath));
                    }
                }
            }
            return MapImagePath(imagePath);
        }

        /// <summary>
        /// A value that differs from the input means CreateCdnLinkIfCdnIsEnabled produced a CDN
        /// link, which is returned. Otherwise a path starting with "/" is prefixed with the current
        /// request's scheme, host and port; for example "/img/a.jpg" becomes that authority
        /// followed by "/img/a.jpg". Other paths, or calls made with no request, are returned
        /// unchanged.
        /// </summary>
        internal string MapImagePath(string imagePath)
        {
            var imageUrl = _urlHelper.CreateCdnLinkIfCdnIsEnabled(imagePath);
            if (imageUrl != imagePath)
            {
                return imageUrl;
            }
            var httpContext = _httpContextAccessor.HttpContext;
            if (imagePath.StartsWith("/") && (httpContext?.Request != null))
            {

                return httpContext.Request.ActualUrl().GetLeftPart(UriPartial.Authority) + imagePath;
            }
            return imagePath;
        }

        /// <summary>
        /// Blank translated alt text falls back to the product-level default.
        /// </summary>
        internal string GetImageAltText(ProductImage productImage, string defaultImageAltText)
        {
            string altText = this._entityTranslationService.TranslateProperty<ProductImage>(productImage, (o => o.AltText));
            if (altText.IsBlank())
                return defaultImageAltText;
            return altText;
        }

        /// <summary>
        /// Falls back from the translated short description to the ERP description, then to the ERP
        /// number, and to an empty string when all three are blank.
        /// </summary>
        internal string GetDefaultImageAltText(Product product)
        {
            string shortDescription = this._entityTranslationService.TranslateProperty<Product>(product, (o => o.ShortDescription));
            if (shortDescription.IsBlank())
            {
                if (product.ErpDescription.IsBlank())
                {
                    if (product.ErpNumber.IsBlank())
                        return string.Empty;
                    return product.ErpNumber;
                }
                return product.ErpDescription;
            }
            return shortDescription;
        }
    }
}
