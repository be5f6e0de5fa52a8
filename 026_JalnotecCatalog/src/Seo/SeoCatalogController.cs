/*
 * Serves server-rendered category and product pages resolved from a catalog path. Anonymous
 * visitors are redirected to sign-in when storefront access is private. If the catalog service
 * cannot resolve the path, a 404 with the not-found content page is returned. Otherwise a
 * SeoCatalogModel is filled with products, list-price substitutes for real-time prices, hidden
 * real-time availability, paging links, a canonical URL and metadata. Obsolete paths get permanent
 * redirects. The model is rendered through the theme's SEO template, falling back to the
 * "Responsive" theme. That output goes through the content template renderer and is wrapped in the
 * page layout view.
 */
namespace Jalnotec.Catalog.Seo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.WebFramework;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Templating;
    using Jalnotec.WebFramework.Theming;
    using Microsoft.AspNetCore.Mvc;

    public class SeoCatalogController : BaseController
    {
        protected readonly Lazy<ITemplateRenderer> TemplateRenderer;
        protected readonly Lazy<IThemedFileLocator> ThemedFileLocator;
        protected readonly Lazy<IContentItemTemplateRenderer> ContentItemTemplateRenderer;
        protected readonly Lazy<IContentItemActionResultHandler> ContentItemActionResultHandler;
        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;

        public SeoCatalogController(
            IUnitOfWorkFactory unitOfWorkFactory,
            IProductService productService,
            ICatalogService catalogService,
            IGetCatalogPageMapper catalogPageMapper,
            SecuritySettings securitySettings,
            Lazy<ITemplateRenderer> templateRenderer,
            Lazy<IThemedFileLocator> themedFileLocator,
            Lazy<IContentItemTemplateRenderer> contentItemTemplateRenderer,
            Lazy<IContentItemActionResultHandler> contentItemActionResultHandler,
            ICurrencyFormatProvider currencyFormatProvider)
            : base(unitOfWorkFactory)
        {
            this.CurrencyFormatProvider = currencyFormatProvider;

            this.ProductService = productService;
            this.CatalogService = catalogService;
            this.CatalogPageMapper = catalogPageMapper;
            this.SecuritySettings = securitySettings;
            this.TemplateRenderer = templateRenderer;
            this.ThemedFileLocator = themedFileLocator;
            this.ContentItemTemplateRenderer = contentItemTemplateRenderer;
            this.ContentItemActionResultHandler = contentItemActionResultHandler;
            // Unlike the other collaborators, the theme provider is resolved from the dependency
            // locator rather than taken as a constructor argument.
            this.FileSystemThemeProvider = DependencyLocator.Current.GetInstance<IFileSystemThemeProvider>();
        }

        protected IProductService ProductService { get; set; }

        protected ICatalogService CatalogService { get; set; }

        protected IGetCatalogPageMapper CatalogPageMapper { get; set; }

        protected SecuritySettings SecuritySettings { get; set; }

        /// <summary>
        /// Prefixes the current microsite when one is set. For example, microsite "east" gives
        /// "/east/MyAccount/SignIn", and no microsite gives "/MyAccount/SignIn".
        /// </summary>
        protected virtual string LoginUrl
        {
            get
            {
                var loginUrl = "/MyAccount/SignIn";
                if (!SiteContext.Current.Microsite.IsBlank())
                {
                    loginUrl = $"/{SiteContext.Current.Microsite}{loginUrl}";
                }

                return loginUrl;
            }
        }

        /// <summary>
        /// Access is blocked only when there is neither a current nor a remembered user profile and
        /// the storefront access setting is Private.
        /// </summary>
        protected virtual bool CatalogAccessBlocked =>
            SiteContext.Current.UserProfileDto == null
            && SiteContext.Current.RememberedUserProfileDto == null
            && this.SecuritySettings.StorefrontAccess == StorefrontAccess.Private;


        public virtual ActionResult SeoCatalogProduct(string categoryProductPath)
        {
            if (this.CatalogAccessBlocked)
            {
                return Redirect(this.LoginUrl);
            }

            // Sets the page context to an empty page before the catalog service is called.
            // PrepareProductList sets it again.
            this.SetUpFakePageContext();

            var model = new SeoCatalogModel();

            // The path is resolved with subcategories and structured page data. It is flagged as
            // an SEO catalog call.
            var result = this.CatalogService.GetCatalogPage(
                new GetCatalogPageParameter(categoryProductPath) { GetSubCategories = true, SetStructuredPageData = true, IsSeoCatalogCall = true });
            if (result.ResultCode != ResultCode.Success)
            {
                // The 404 status is set on the response first. The not-found content page is then
                // resolved as the body.
                this.Response.StatusCode = 404;
                var notFoundContent = DependencyLocator.Current.GetInstance<IContentHelper>().GetPage<NotFoundErrorPage>(true);
                return this.ContentItemActionResultHandler.Value.ResolveActionResult(notFoundContent.Page.ContentKey, this, null);
            }

            model.CatalogPage = this.CatalogPageMapper.MapResult(result);

            // A product id takes precedence. The category branch only runs for pages that resolve
            // to no product.
            if (model.CatalogPage.ProductId.HasValue)
            {
                this.PrepareProductDetail(model);

                if (model.CatalogPage.ObsoletePath)
                {
                    // An obsolete product path is redirected with a 301 only if the product
                    // collection loaded at least one product. Otherwise the page renders at the
                    // old path.
                    if (model.ProductCollection?.ProductDtos != null && model.ProductCollection.ProductDtos.Any())
                    {
                        return RedirectPermanent(model.ProductCollection.ProductDtos.First().ProductDetailUrl);
                    }
                }
            }
            else if (model.CatalogPage.Category != null)
            {
                this.PrepareProductList(model);

                if (model.CatalogPage.ObsoletePath)
                {
                    // The product list has already been loaded at this point. The redirect sends
                    // the client to the category's current path.
                    return RedirectPermanent(model.CatalogPage.Category.Path);
                }
            }

            // Settings are loaded in every non-redirected case, including a page with neither a
            // product nor a category.
            model.Settings = this.ProductService.GetSettings(new GetSettingsParameter());

            this.AddMetaData(model);

            var templateId = SiteContext.Current.WebsiteDto.ThemeId;

            // A "cms_IsMobileApp" cookie with value "true" (any casing) forces the "Responsive"
            // theme instead of the website's theme.
            if (this.CookieManager.Get("cms_IsMobileApp").EqualsIgnoreCase("true"))
            {
                templateId = this.FileSystemThemeProvider.GetByName("Responsive").ThemeId;
            }

            var theme = this.FileSystemThemeProvider.Get(templateId);

            var seoTemplate = model.CatalogPage.ProductId.HasValue ? "SeoProductDetail" : "SeoProductList";

            string templatePath;
            // If the chosen theme is missing or lacks the template, the "Responsive" theme is
            // tried. If it also lacks the template, an exception is thrown, and the message shows
            // an empty name when the chosen theme was null.
            if (theme == null || !theme.TryGetSeoPageTemplate(seoTemplate, out templatePath))
            {
                //We couldn't get one from the selected theme, so now lets try looking for one in the default theme
                var defaultTheme = this.FileSystemThemeProvider.GetByName("Responsive");

                if (!defaultTheme.TryGetSeoPageTemplate(seoTemplate, out templatePath))
                {
                    throw new ArgumentException($"There was no SeoPageTemplate found for {seoTemplate} in the theme {theme?.Name} or {defaultTheme.Name}");
                }
            }

            // The template is rendered to HTML, passed through the content template renderer, and
            // finally placed inside the page layout view as the HTML response body.
            var content = ViewRenderer.RenderPartialView(templatePath, model);

            var rendered = this.ContentItemTemplateRenderer.Value.RenderTemplateForBody(content);

            var pageRenderingModel = new PageRenderingModel { RenderedHtml = rendered, Page = model };

            return new ContentResult
            {
                Content = this.ContentItemActionResultHandler.Value.RenderViewToString(
                    "~/SystemResources/Views/Pages/PageWithLayout.cshtml", pageRenderingModel, this),
                ContentType = "text/html"
            };
        }

        /// <summary>
        /// Loads one page of the category's products with brand, prices and attribute values. It
        /// then adjusts pricing and availability and derives the previous, next and canonical
        /// links.
        /// </summary>
        protected virtual void PrepareProductList(SeoCatalogModel model)
        {
            int? page = null;

            this.SetUpFakePageContext();

            if (this.HttpContext.GetQueryStringValue("page") != null)
            {
                // A non-numeric "page" value, such as "?page=abc", makes int.Parse throw.
                page = int.Parse(this.HttpContext.GetQueryStringValue("page"));
            }

            model.ProductCollection = this.ProductService.GetProductCollection(
                new GetProductCollectionParameter
                {
                    CategoryId = model.CatalogPage.Category.Id,
                    Page = page,
                    GetBrand = true,
                    GetPrices = true,
                    GetAttributeValues = true
                });

            this.PopulateRealtimePricing(model);

            this.HideAvailabilityForRequiresRealTimeInventoryProducts(model);

            var url = this.Request.ActualUrl();
            if (url != null)
            {
                var path = url.AbsolutePath;
                if (page != null)
                {
                    // The links are built from the requested page number, while the conditions use
                    // the collection's Page and TotalPages. For example, ?page=2 with Page 2 of 5
                    // gives next "path?page=3" and previous "path?page=1".
                    model.NextPageLink = model.ProductCollection.TotalPages <= model.ProductCollection.Page ? string.Empty : path + "?page=" + (page + 1);
                    model.PrevPageLink = model.ProductCollection.Page <= 1 ? string.Empty : path + "?page=" + (page - 1);
                }
                else
                {
                    model.PrevPageLink = string.Empty;
                    // Without a page parameter this is the first page. There is no previous link,
                    // and the next link is "?page=2" only when there is more than one page.
                    model.NextPageLink = model.ProductCollection.TotalPages > 1 ? path + "?page=2" : string.Empty;
                }
            }

            // The page number is appended only for pages other than 1, so "?page=1" and no
            // parameter share one canonical URL. For example, page 3 gives the canonical path plus
            // "?page=3".
            model.CanonicalUrl = this.CreateAbsoluteUrl(model.CatalogPage.CanonicalPath + (page != null && page.Value != 1 ? "?page=" + page.Value : string.Empty));
        }

        /// <summary>
        /// Loads the single product named by the catalog page, including accessories, cross-sells,
        /// documents, HTML content, styles and specifications. The canonical URL is set whenever a
        /// catalog page exists, even without a product id.
        /// </summary>
        protected virtual void PrepareProductDetail(SeoCatalogModel model)
        {
            var productId = model.CatalogPage?.ProductId;

            if (productId.HasValue)
            {
                model.ProductCollection = this.ProductService.GetProductCollection(
                    new GetProductCollectionParameter
                    {
                        ProductIds = new List<Guid> { model.CatalogPage.ProductId.Value },
                        GetBrand = true,
                        GetPrices = true,
                        GetAccessories = true,
                        GetAttributeValues = true,
                        GetCrossSells = true,
                        GetDocuments = true,
                        GetHtmlContent = true,
                        GetProductStyles = true,
                        GetSpecifications = true
                    });

                this.PopulateRealtimePricing(model);

                this.HideAvailabilityForRequiresRealTimeInventoryProducts(model);
            }

            // add canonical path
            if (model.CatalogPage != null)
            {
                model.CanonicalUrl = this.CreateAbsoluteUrl(model.CatalogPage.CanonicalPath);
            }
        }

        /// <summary>
        /// For each product whose pricing requires a real-time price, the net price is replaced
        /// with the database list price times the quantity per base unit of the product's unit of
        /// measure. For example, a list price of 10 with a "CS" unit holding 12 gives 120. An
        /// unmatched unit uses a factor of 1.
        /// </summary>
        protected void PopulateRealtimePricing(SeoCatalogModel model)
        {
            var realtimePriceProducts = model.ProductCollection.ProductDtos?.Where(o => o.Pricing != null && o.Pricing.RequiresRealTimePrice);
            var requiresRealTimePriceProductIds = realtimePriceProducts?.Select(o => o.Id);

            if (realtimePriceProducts != null && realtimePriceProducts.Any())
            {
                // One untracked query loads all affected products with their units of measure, so
                // the loop below needs no further database calls.
                var products = this.UnitOfWork.GetRepository<Product>().GetTableAsNoTracking()
                    .Include(o => o.ProductUnitOfMeasures)
                    .WhereContains(o => o.Id, requiresRealTimePriceProductIds).ToList();

                foreach (var requiresRealTimePriceProduct in realtimePriceProducts)
                {
                    var requiredProduct = products.FirstOrDefault(o => o.Id == requiresRealTimePriceProduct.Id);
                    var qtyConversion = requiredProduct.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure == requiresRealTimePriceProduct.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1;
                    requiresRealTimePriceProduct.Pricing.UnitNetPrice = requiredProduct.BasicListPrice * qtyConversion;
                    // The display string is reformatted after the price changes, so the shown
                    // value matches the new number.
                    requiresRealTimePriceProduct.Pricing.UnitNetPriceDisplay =
                        this.CurrencyFormatProvider.GetString(
                            requiresRealTimePriceProduct.Pricing.UnitNetPrice);
                }
            }
        }

        protected void HideAvailabilityForRequiresRealTimeInventoryProducts(SeoCatalogModel model)
        {
            // The list is materialized before the loop, which replaces the very Availability
            // property this filter reads.
            var hideAvailabilityProducts = model.ProductCollection.ProductDtos?.Where(o => o.Availability != null && o.Availability.RequiresRealTimeInventory).ToList();
            if (hideAvailabilityProducts == null || !hideAvailabilityProducts.Any())
            {
                return;
            }

            foreach (var product in hideAvailabilityProducts)
            {
                // A fresh availability with message type None replaces the original for
                // real-time-inventory products.
                product.Availability = new AvailabilityDto { MessageType = AvailabilityMessageType.None };
            }
        }

        /// <summary>
        /// Copies the title, keywords, description and structured data from the catalog page. The
        /// model is left unchanged when there is no catalog page.
        /// </summary>
        protected virtual void AddMetaData(SeoCatalogModel model)
        {
            if (model.CatalogPage != null)
            {
                model.Title = model.CatalogPage.Title;
                model.MetaKeywords = model.CatalogPage.MetaKeywords;
                model.MetaDescription = model.CatalogPage.MetaDescription;
                model.StructuredPageData = model.CatalogPage.StructuredPageData;
            }
        }

        protected virtual string CreateAbsoluteUrl(string path)
        {
            if (!path.StartsWith("/"))
            {
                path = "/" + path;
            }
            var domainName = SiteContext.Current.WebsiteDto.DomainName.Split(new [] {',', ';'}).First().Trim().ToLower();
            var url = "https://" + domainName + path;
            return url;
        }

        private void SetUpFakePageContext()
        {
            // Points the page context at a new empty page bound to this controller.
            PageContext.SetContextTo(new NullAbstractPage(), this);
        }

        /// <summary>
        /// An empty AbstractPage subclass used only to give the page context a page instance.
        /// </summary>
        private class NullAbstractPage : AbstractPage
        {

        }
    }
}
