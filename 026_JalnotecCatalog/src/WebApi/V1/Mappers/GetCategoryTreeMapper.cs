/*
 * Converts the category tree between the Web API and the service layer. MapParameter turns the
 * API's optional depth and start category into a GetActiveCategoryLinksParameter. MapResult walks
 * the returned NavLinkDto tree through the recursive MapNavLinkDto, producing CategoryModels whose
 * URIs come from named routes.
 */
namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    using System;
    using System.Linq;
    using System.Net.Http;

    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;

    public class GetCategoryTreeMapper : IGetCategoryTreeMapper
    {
        protected readonly IUrlHelper UrlHelper;

        public GetCategoryTreeMapper(IUrlHelper urlHelper)
        {
            this.UrlHelper = urlHelper;
        }

        public virtual GetActiveCategoryLinksParameter MapParameter(CategoryTreeParameter сategoryTreeParameter, HttpRequestMessage request)
        {
            // A null request body yields a parameter with MaxDepth null, so the handler uses the
            // depth setting capped at 3.
            if (сategoryTreeParameter == null)
            {
                return new GetActiveCategoryLinksParameter();
            }

            // The depth is capped at 3, and a missing depth becomes 3 regardless of the setting.
            // For example, 5 gives 3 and 2 stays 2. A depth of 0 yields an empty tree.
            // SelectedLink stays unset, so no pruning happens.
            return new GetActiveCategoryLinksParameter
                       {
                           MaxDepth = Math.Min(сategoryTreeParameter.MaxDepth ?? 3, 3),
                           StartCategoryId = сategoryTreeParameter.StartCategoryId
                       };
        }

        public virtual CategoryCollectionModel MapResult(GetActiveCategoryLinksResult serviceResult, HttpRequestMessage request)
        {
            var model = new CategoryCollectionModel
                {
                    Uri = this.UrlHelper.Link("CategoriesV1", null, request)
                };

            // With null NavLinks, Categories is left unset on the model.
            if (serviceResult.NavLinks != null)
            {
                model.Categories = serviceResult.NavLinks.Select(n => this.MapNavLinkDto(n, request)).ToList();
            }

            return model;
        }

        protected virtual CategoryModel MapNavLinkDto(Jalnotec.WebFramework.Mvc.NavLinkDto navLinkDto, HttpRequestMessage request)
        {
            var model = new CategoryModel
                            {
                                Id = navLinkDto.CategoryId,
                                Uri = this.UrlHelper.Link("CategoryV1", new { id = navLinkDto.CategoryId }, request),
                                ShortDescription = navLinkDto.LinkText,
                                SmallImagePath = navLinkDto.SmallImagePath,
                                ImageAltText = navLinkDto.AltText,
                                Path = navLinkDto.Url
                            };

            // Entity-level fields are copied only when a Category is attached to the link.
            if (navLinkDto.Category != null)
            {
                model.Name = navLinkDto.Category.Name;
                model.UrlSegment = navLinkDto.Category.UrlSegment;
                model.LargeImagePath = navLinkDto.Category.LargeImagePath;
                model.MetaKeywords = navLinkDto.Category.MetaKeywords;
                model.MetaDescription = navLinkDto.Category.MetaDescription;
                model.SortOrder = navLinkDto.Category.SortOrder;
                model.IsDynamic = navLinkDto.Category.IsDynamic;
                model.IsFeatured = navLinkDto.Category.IsFeatured;
                // ActivateOn is always converted to UTC, while a null DeactivateOn stays null.
                model.ActivateOn = navLinkDto.Category.ActivateOn.UtcDateTime;
                model.DeactivateOn = navLinkDto.Category.DeactivateOn?.UtcDateTime;
                model.Properties = navLinkDto.Properties;
            }

            // The recursion mirrors the link tree. Leaf links carry null NavLinks, which leaves
            // SubCategories unset rather than empty.
            if (navLinkDto.NavLinks != null)
            {
                model.SubCategories = navLinkDto.NavLinks.Select(n => this.MapNavLinkDto(n, request)).ToList();
            }

            return model;
        }
    }
}
