/*
 * Builds the service parameter for resolving a catalog URL path, then shapes the service's answer
 * into a page model with category, product or brand details, breadcrumbs, redirect data and SEO
 * fields. MapParameter stores the path on the instance, and MapResult later reads it for the
 * page's self link, so both must run on the same instance in that order. Category data is written
 * first, and product data then overwrites the shared title, meta and image fields. Brand data is
 * used only when neither a category nor a product is present.
 */
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Catalog.WebApi.V1.ApiModels;
using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.Catalog.WebApi.V1.Mappers
{
    public class GetCatalogPageMapper : IGetCatalogPageMapper
    {
        protected readonly IEntityTranslationService EntityTranslationService;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;

        public GetCatalogPageMapper(IObjectToObjectMapper objectToObjectMapper, IUrlHelper urlHelper,
            IEntityTranslationService entityTranslationService, ICatalogPathBuilder catalogPathBuilder)
        {
            this.EntityTranslationService = entityTranslationService;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
            this.CatalogPathBuilder = catalogPathBuilder;
        }

        /// <summary>
        /// Set by MapParameter and read by MapResult; it stays null if MapResult runs on this
        /// instance without a prior MapParameter call.
        /// </summary>
        protected string Path { get; set; }

        public virtual GetCatalogPageParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            this.Path = apiParameter;
            // A request counts as AJAX when the first x-requested-with header value equals
            // XMLHttpRequest exactly; a null request counts as non-AJAX.
            var isAjaxRequest = request != null
                                && request.Headers.TryGetValues("x-requested-with", out var headers)
                                && headers.FirstOrDefault() == "XMLHttpRequest";

            // Sub categories are always requested, while structured page data is requested only
            // for non-AJAX requests.
            return new GetCatalogPageParameter(apiParameter)
            {
                GetSubCategories = true,
                SetStructuredPageData = !isAjaxRequest
            };
        }

        /// <summary>
        /// A category page carries the category (with its path and sub categories) and the
        /// category's titles and images; a product page the product's, which win over the
        /// category's. Titles fall back to the name when the page title is blank.
        /// </summary>
        public virtual CatalogPageModel MapResult(GetCatalogPageResult serviceResult, HttpRequestMessage request)
        {
            // Breadcrumbs stay null when the service returns none, and each crumb's category id is
            // turned into a string.
            var model = new CatalogPageModel
            {
                Uri = this.UrlHelper.Link("CatalogPagesV1", new { path = this.Path }, request),
                ProductId = serviceResult.Product?.Id,
                BrandId = serviceResult.Brand?.Id,
                ObsoletePath = serviceResult.ObsoletePath,
                CanonicalPath = serviceResult.CanonicalPath,
                AlternateLanguageUrls = serviceResult.AlternateLanguageUrls,
                IsReplacementProduct = serviceResult.IsReplacementProduct,
                NeedRedirect = serviceResult.NeedRedirect,
                RedirectUrl = serviceResult.RedirectUrl,
                StructuredPageData = serviceResult.StructuredPageData,
                BreadCrumbs = serviceResult.BreadCrumb?.Select(o => new BreadCrumbModel { Text = o.LinkText, Url = o.Url, CategoryId = o.CategoryId.ToString() }).ToList()
            };

            var category = serviceResult.Category;
            if (category != null)
            {
                model.Category = this.ObjectToObjectMapper.Map<ICategory, CategoryModel>(category);
                model.Category.Path = this.CatalogPathBuilder.MakeCatalogUrlPath(category);
                // SubCategories stays null when the service gives none, and each sub category gets
                // its own catalog path from the path builder.
                model.Category.SubCategories = serviceResult.SubCategories?.Select(o =>
                {
                    var subCategory = this.ObjectToObjectMapper.Map<ICategory, CategoryModel>(o);
                    subCategory.Path = this.CatalogPathBuilder.MakeCatalogUrlPath(o);
                    return subCategory;
                }).ToList();
                // Only a Category entity goes through translation; any other ICategory falls back
                // to its untranslated page title.
                var categoryEntity = category as Category;
                var pageTitle = categoryEntity != null ? this.EntityTranslationService.TranslateProperty(categoryEntity, o => o.PageTitle) : category.PageTitle;
                // A blank page title falls back to the short description: a blank PageTitle with
                // ShortDescription Pumps gives the title Pumps.
                model.Title = pageTitle.IsBlank() ? category.ShortDescription : pageTitle;
                model.MetaDescription = category.MetaDescription;
                model.MetaKeywords = category.MetaKeywords;
                model.OpenGraphTitle = category.OpenGraphTitle;
                model.OpenGraphUrl = category.OpenGraphUrl;
                model.OpenGraphImage = this.GetFirstNonEmptyString(category.OpenGraphImage);
                model.PrimaryImagePath = this.GetFirstNonEmptyString(category.LargeImagePath, category.SmallImagePath);
            }

            var product = serviceResult.Product;
            if (product != null)
            {
                // Product fields overwrite what the category block set, so on a product page the
                // title, meta data and images are the product's. The title fallback here uses the
                // translated short description.
                var pageTitle = this.EntityTranslationService.TranslateProperty(product, o => o.PageTitle);
                model.Title = pageTitle.IsBlank() ? this.EntityTranslationService.TranslateProperty(product, o => o.ShortDescription) : pageTitle;
                model.MetaDescription = product.MetaDescription;
                model.MetaKeywords = product.MetaKeywords;
                model.OpenGraphTitle = product.OpenGraphTitle;
                model.OpenGraphUrl = product.OpenGraphUrl;
                model.OpenGraphImage = this.GetFirstNonEmptyString(product.OpenGraphImage);
                model.PrimaryImagePath = this.GetFirstNonEmptyString(product.PrimaryImage?.LargeImagePath, product.PrimaryImage?.MediumImagePath, product.PrimaryImage?.SmallImagePath);
            }
            else if (serviceResult.Brand != null && category == null)
            {
                model.Title = serviceResult.Brand.Name;
                model.PrimaryImagePath = this.GetFirstNonEmptyString(serviceResult.Brand.LogoLargeImagePath, serviceResult.Brand.LogoSmallImagePath);
            }

            return model;
        }

        /// <summary>
        /// Returns the first non-blank value in argument order, rewritten through the CDN helper,
        /// or an empty string when all are blank. For example, a blank large path and a small path
        /// of a.jpg return the CDN form of a.jpg.
        /// </summary>
        private string GetFirstNonEmptyString(params string[] values)
        {
            foreach (string value in values)
            {
                if (!value.IsBlank())
                    return this.UrlHelper.CreateCdnLinkIfCdnIsEnabled(value);
            }
            return string.Empty;
        }
    }
}
