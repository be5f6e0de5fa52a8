/*
 * Turns a category tree request into the service parameter, and turns the resulting navigation
 * links into a nested category model tree. MapParameter limits the requested depth. MapResult
 * walks the link tree recursively through MapNavLinkDto. Each node gets a self link and a
 * CDN-aware image path, plus the attached category's details when the link carries one.
 */
using System;
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetCategoryCollectionMapper : IGetCategoryCollectionMapper
    {
        protected readonly IUrlHelper UrlHelper;

        public GetCategoryCollectionMapper(IUrlHelper urlHelper)
        {
            this.UrlHelper = urlHelper;
        }

        public virtual GetCategoryCollectionParameter MapParameter(CategoryCollectionParameter categoryCollectionParameter, HttpRequestMessage request)
        {
            // A null request yields the parameter type's defaults, and the depth cap below applies
            // only when a parameter is supplied.
            if (categoryCollectionParameter == null)
                return new GetCategoryCollectionParameter();

            // Depth defaults to 3 and is capped at 3, so 5 becomes 3 and 2 stays 2. Values below
            // 3, including zero or negative ones, pass through unchanged.
            return new GetCategoryCollectionParameter
            {
                MaxDepth = categoryCollectionParameter?.MaxDepth == null ? 3 : Math.Min(categoryCollectionParameter.MaxDepth.Value, 3),

                StartCategoryId = categoryCollectionParameter.StartCategoryId,
                IncludeStartCategory = categoryCollectionParameter.IncludeStartCategory
            };
        }

        public virtual CategoryCollectionModel MapResult(GetCategoryCollectionResult serviceResult, HttpRequestMessage request)
        {
            var apiModel = new CategoryCollectionModel
            {
                Uri = this.UrlHelper.Link("CategoriesV1", null, request)
            };

            // Categories stays unset when the service returns no links.
            if (serviceResult.NavLinks != null)
                apiModel.Categories = serviceResult.NavLinks.Select(n => this.MapNavLinkDto(n, request)).ToList();
            return apiModel;
        }

        /// <summary>
        /// Recurses once per nesting level of NavLinks, so the model tree has the same shape as the
        /// link tree; depth is bounded only by the service result.
        /// </summary>
        protected virtual CategoryModel MapNavLinkDto(NavLinkDto navLinkDto, HttpRequestMessage request)
        {
            var categoryModel = new CategoryModel
            {
                Id = navLinkDto.CategoryId,
                Uri = this.UrlHelper.Link("CategoryV1", new { id = navLinkDto.CategoryId }, request),
                ShortDescription = navLinkDto.LinkText,
                SmallImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(navLinkDto.SmallImagePath),
                ImageAltText = navLinkDto.AltText,
                Path = navLinkDto.Url
            };

            // Without an attached category, only the link's own id, text, image, alt text and path
            // are filled, and the fields below stay at their defaults.
            if (navLinkDto.Category != null)
            {
                categoryModel.Name = navLinkDto.Category.Name;
                categoryModel.UrlSegment = navLinkDto.Category.UrlSegment;
                categoryModel.LargeImagePath = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(navLinkDto.Category.LargeImagePath);
                categoryModel.MetaKeywords = navLinkDto.Category.MetaKeywords;
                categoryModel.MetaDescription = navLinkDto.Category.MetaDescription;
                categoryModel.SortOrder = navLinkDto.Category.SortOrder;
                categoryModel.IsDynamic = navLinkDto.Category.IsDynamic;
                categoryModel.IsFeatured = navLinkDto.Category.IsFeatured;
                // Activation dates are converted to UTC DateTime values, and a missing
                // deactivation date stays null.
                categoryModel.ActivateOn = navLinkDto.Category.ActivateOn.UtcDateTime;
                categoryModel.DeactivateOn = navLinkDto.Category.DeactivateOn?.UtcDateTime;
                categoryModel.MobileBannerImageUrl = this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(navLinkDto.Category.MobileBannerImageUrl);
                categoryModel.MobilePrimaryText = navLinkDto.Category.MobilePrimaryText;
                categoryModel.MobileSecondaryText = navLinkDto.Category.MobileSecondaryText;
                categoryModel.MobileTextJustification = navLinkDto.Category.MobileTextJustification;
                categoryModel.MobileTextColor = navLinkDto.Category.MobileTextColor;
                categoryModel.Properties = navLinkDto.Properties;
            }

            if (navLinkDto.NavLinks != null)
                categoryModel.SubCategories = navLinkDto.NavLinks.Select(n => this.MapNavLinkDto(n, request)).ToList();

            return categoryModel;
        }
    }
}
