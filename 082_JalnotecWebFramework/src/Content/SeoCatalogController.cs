/*
 * Serves catalog pages for a category or product path as full server-rendered HTML.
 * SeoCatalogProduct drives the flow. It checks the storefront access setting, looks the path up
 * through ICatalogService and sends a failed lookup to the not-found content page. It then fills
 * one SeoCatalogModel step by step: product detail or product list data, adjusted prices and
 * availability, settings, meta data and canonical and paging links. Finally it renders the theme's
 * SEO template for the page kind and wraps the result in the shared page layout. Obsolete paths
 * end early with a permanent redirect to the current URL.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Mvc;
using Jalnotec.Catalog.Seo;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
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
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Extensions;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Templating;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.WebFramework.Content
{
    public class SeoCatalogController : BaseController
    {
        /// <summary>
        /// These dependencies are Lazy, so each is only built when its Value is first read, for
        /// example the action result handler on the not-found path or at final render.
        /// </summary>
        protected readonly Lazy<ITemplateRenderer> TemplateRenderer;
        protected readonly Lazy<IThemedFileLocator> ThemedFileLocator;
        protected readonly Lazy<IContentItemTemplateRenderer> ContentItemTemplateRenderer;
        protected readonly Lazy<IContentItemActionResultHandler> ContentItemActionResultHandler;

        protected readonly ICurrencyFormatProvider CurrencyFormatProvider;
        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;

        protected IProductService ProductService { get; set; }

        protected ICatalogService CatalogService { get; set; }

        protected IGetCatalogPageMapper CatalogPageMapper { get; set; }

        protected SecuritySettings SecuritySettings { get; set; }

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

            // The theme provider comes from the global DependencyLocator rather than from a
            // constructor argument.
            this.FileSystemThemeProvider = DependencyLocator.Current.GetInstance<IFileSystemThemeProvider>();
        }

        /// <summary>
        /// Every injected member, and the theme provider, stay null on an instance made this way.
        /// </summary>
        public SeoCatalogController()
        {
        }

        /// <summary>
        /// Example: with microsite "east" the result is "/east/MyAccount/SignIn"; with no microsite
        /// it is "/MyAccount/SignIn".
        /// </summary>
        protected virtual string LoginUrl
        {
            get
            {
                var loginUrl = "/MyAccount/SignIn";

                if (!string.IsNullOrWhiteSpace(SiteContext.Current.Microsite))
                {
                    loginUrl = "/" + SiteContext.Current.Microsite + loginUrl;
                }

                return loginUrl;
            }
        }

        /// <summary>
        /// Blocked only when there is neither a signed-in nor a remembered user profile and the
        /// storefront setting requires sign-in to browse.
        /// </summary>
        protected virtual bool CatalogAccessBlocked
        {
            get
            {
                var siteContext = SiteContext.Current;
                return siteContext.UserProfileDto == null
                    && siteContext.RememberedUserProfileDto == null
                    && SecuritySettings.StorefrontAccess == StorefrontAccess.SignInRequiredToBrowse;
            }
        }

        public virtual ActionResult SeoCatalogProduct(string categoryProductPath)
        {
            if (this.CatalogAccessBlocked)
            {
                return Redirect(this.LoginUrl);
            }

            // Installs an empty placeholder page in Live mode as the current page context before
            // the catalog lookup and rendering.
            this.SetUpFakePageContext();

            var model = new SeoCatalogModel();

            var getCatalogPageResult = this.CatalogService.GetCatalogPage(
                new GetCatalogPageParameter(categoryProductPath)
                {
                    GetSubCategories = true,
                    SetStructuredPageData = true,
                    IsSeoCatalogCall = true
                });

            // The 404 status is set on the response before the not-found content page is resolved,
            // so that page is served with it.
            if (getCatalogPageResult.ResultCode != ResultCode.Success)
            {
                Response.StatusCode = 404;
                var parameter = DependencyLocator.Current.GetInstance<IContentHelper>();
                return ContentItemActionResultHandler.Value.ResolveActionResult(
                    parameter.GetPage<NotFoundErrorPage>().Page.ContentKey, this);
            }

            // A product id means a product detail page. Otherwise a category means a product list.
            // With neither, no product collection is loaded and rendering goes ahead with what the
            // model has.
            model.CatalogPage = this.CatalogPageMapper.MapResult(getCatalogPageResult, null);
            if (model.CatalogPage.ProductId.HasValue)
            {
                this.PrepareProductDetail(model);
                // An obsolete product path redirects permanently to the first product's detail
                // URL. If no product came back it is rendered at the old path instead.
                if (model.CatalogPage.ObsoletePath)
                {
                    if (model.ProductCollection?.ProductDtos != null && model.ProductCollection.ProductDtos.Any())
                    {
                        return this.RedirectPermanent(model.ProductCollection.ProductDtos.First().ProductDetailUrl);
                    }
                }
            }
            else
            {
                if (model.CatalogPage.Category != null)
                {
                    this.PrepareProductList(model);
                    if (model.CatalogPage.ObsoletePath)
                    {
                        // For categories the permanent redirect goes to the category's current
                        // path, after the list has already been loaded.
                        return RedirectPermanent(model.CatalogPage.Category.Path);
                    }
                }
            }

            model.Settings = this.ProductService.GetSettings(new GetSettingsParameter());

            this.AddMetaData(model);

            var siteContext = SiteContext.Current;

            // A cms_IsMobileApp cookie equal to "True", in any case, replaces the website's theme
            // with the theme named "Responsive".
            var themeId = siteContext.WebsiteDto.ThemeId;
            if (CookieManager.Get("cms_IsMobileApp").EqualsIgnoreCase(bool.TrueString))
            {
                themeId = this.FileSystemThemeProvider.GetByName("Responsive").ThemeId;
            }

            var theme = this.FileSystemThemeProvider.Get(themeId);
            string templatePath;
            // The template name depends on the page kind: "SeoProductDetail" for a product and
            // "SeoProductList" otherwise.
            var pageName = model.CatalogPage.ProductId.HasValue ? "SeoProductDetail" : "SeoProductList";
            // Lookup order is the selected theme, then the Responsive theme. If neither has the
            // template an ArgumentException names both themes, and a missing selected theme leaves
            // its name blank.
            if (theme == null || !theme.TryGetSeoPageTemplate(pageName, out templatePath))
            {
                var responsiveTheme = this.FileSystemThemeProvider.GetByName("Responsive");
                if (!responsiveTheme.TryGetSeoPageTemplate(pageName, out templatePath))
                {
                    throw new ArgumentException("There was no SeoPageTemplate found for " + pageName + " in the theme " + theme?.Name + " or " + responsiveTheme.Name);
                }
            }

            // Uses this request's controller context, or when that is null, the context of a newly
            // created controller.
            var viewRender = new ViewRenderer(base.ControllerContext ?? ViewRenderer.CreateController<SeoCatalogController>().ControllerContext);
            var renderedHtml = viewRender.RenderPartialView(templatePath, model);

            // The partial view output passes through the content item body renderer before being
            // placed in the layout.
            var renderedContent = ContentItemTemplateRenderer.Value.RenderTemplateForBody(renderedHtml);
            var renderingModel = new PageRenderingModel
            {
                RenderedHtml = renderedContent,
                Page = model
            };

            // The model doubles as the page, since SeoCatalogModel is assigned to the IPage
            // property.
            return new ContentResult
            {
                Content = this.ContentItemActionResultHandler.Value.RenderViewToString(
                    "~/SystemResources/Views/Pages/PageWithLayout.cshtml", renderingModel, this),
                ContentType = "text/html"
            };
        }

        /// <summary>
        /// Loads one page of the category's products and builds the list's paging links and
        /// canonical URL. The page number comes from the "page" query value and is null when that
        /// is absent.
        /// </summary>
        protected virtual void PrepareProductList(SeoCatalogModel model)
        {
            int? pageNumber = null;
            SetUpFakePageContext();

            if (this.HttpContext.GetQueryStringValue("page") != null)
            {
                pageNumber = int.Parse(this.HttpContext.GetQueryStringValue("page"));
            }

            model.ProductCollection = this.ProductService.GetProductCollection(new GetProductCollectionParameter
            {
                CategoryId = model.CatalogPage.Category.Id,
                Page = pageNumber,
                GetBrand = true,
                GetPrices = true,
                GetAttributeValues = true
            });
            // Pricing and availability are adjusted only after the collection is loaded, since
            // both read ProductCollection.
            PopulateRealtimePricing(model);
            HideAvailabilityForRequiresRealTimeInventoryProducts(model);

            // Paging links are only set when the request's actual URL is known, and they use its
            // path without the query.
            var url = this.Request.ActualUrl();
            if (url != null)
            {
                var pathOnly = url.AbsolutePath;
                if (pageNumber.HasValue)
                {
                    // Example: page=2 with Page 2 of 3 total pages gives next "/path?page=3" and
                    // previous "/path?page=1". On the last page next is empty, and on page 1
                    // previous is empty.
                    model.NextPageLink = model.ProductCollection.TotalPages <= model.ProductCollection.Page
                        ? string.Empty
                        : pathOnly + "?page=" + (int?)(pageNumber + 1);
                    model.PrevPageLink = model.ProductCollection.Page <= 1 ? string.Empty : pathOnly + "?page=" + (int?)(pageNumber - 1);
                }
                else
                {
                    model.PrevPageLink = string.Empty;
                    // Without a page parameter this is page one: there is no previous link, and
                    // next points to page 2 only when there is more than one page.
                    model.NextPageLink = model.ProductCollection.TotalPages > 1 ? pathOnly + "?page=" + 2 : string.Empty;
                }
            }

            // Page 1 and an absent page share the bare canonical path. Any other page adds its
            // number, e.g. "?page=3".
            model.CanonicalUrl = this.CreateAbsoluteUrl(model.CatalogPage.CanonicalPath +
                (pageNumber.HasValue && pageNumber.Value != 1
                    ? "?page=" + pageNumber.Value
                    : string.Empty));
        }

        /// <summary>
        /// Loads the single product named by the catalog page, with brand, prices and all the
        /// related detail data the template may show. The canonical URL is set even when no product
        /// id is present, as long as a catalog page exists.
        /// </summary>
        protected virtual void PrepareProductDetail(SeoCatalogModel model)
        {
            var catalogPage = model.CatalogPage;
            if (catalogPage?.ProductId != null)
            {
                model.ProductCollection = this.ProductService.GetProductCollection(new GetProductCollectionParameter
                {
                    ProductIds = new System.Collections.Generic.List<Guid>
                    {
                        model.CatalogPage.ProductId.Value
                    },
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
                PopulateRealtimePricing(model);
                HideAvailabilityForRequiresRealTimeInventoryProducts(model);
            }

            if (model.CatalogPage != null)
            {
                model.CanonicalUrl = this.CreateAbsoluteUrl(model.CatalogPage.CanonicalPath);
            }
        }

        /// <summary>
        /// Products that need real-time pricing get a net price computed from stored catalog data:
        /// BasicListPrice times the QtyPerBaseUnitOfMeasure of the unit of measure shown, or times
        /// 1 when no unit matches. Example: a list price of 10 sold in a unit holding 12 base units
        /// gives 120. The result is then formatted for display.
        /// </summary>
        protected void PopulateRealtimePricing(SeoCatalogModel model)
        {
            var requiresRealTimePriceProducts = model.ProductCollection.ProductDtos?.Where(o => o.Pricing != null && o.Pricing.RequiresRealTimePrice);
            var requiresRealTimePriceProductIds = requiresRealTimePriceProducts?.Select(o => o.Id);
            if (requiresRealTimePriceProducts != null && requiresRealTimePriceProducts.Any())
            {
                // All needed products and their units of measure are loaded in one read-only query
                // filtered by id, then matched per DTO in memory.
                var products = this.UnitOfWork.GetRepository<Product>().GetTableAsNoTracking().Include(o => o.ProductUnitOfMeasures).WhereContains(o => o.Id, requiresRealTimePriceProductIds).ToList();

                foreach (var requiresRealTimePriceProduct in requiresRealTimePriceProducts)
                {
                    var product = products.FirstOrDefault(o => o.Id == requiresRealTimePriceProduct.Id);
                    var conversionFactor = product.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure == requiresRealTimePriceProduct.UnitOfMeasure)?.QtyPerBaseUnitOfMeasure ?? 1;

                    requiresRealTimePriceProduct.Pricing.UnitNetPrice = product.BasicListPrice * conversionFactor;
                    requiresRealTimePriceProduct.Pricing.UnitNetPriceDisplay = this.CurrencyFormatProvider.GetString(requiresRealTimePriceProduct.Pricing.UnitNetPrice, null);
                }
            }
        }

        /// <summary>
        /// Products whose availability needs a real-time inventory check get an availability with
        /// message type None, so no stock message is shown.
        /// </summary>
        protected void HideAvailabilityForRequiresRealTimeInventoryProducts(SeoCatalogModel model)
        {
            // The filter is materialized with ToList before the loop, because the loop replaces
            // the Availability that the filter reads.
            var requiresRealTimeInventoryProducts = model.ProductCollection.ProductDtos?.Where(o => o.Availability != null && o.Availability.RequiresRealTimeInventory).ToList();

            if (requiresRealTimeInventoryProducts == null || !requiresRealTimeInventoryProducts.Any())
            {
                return;
            }

            foreach (var requiresRealTimeInventoryProduct in requiresRealTimeInventoryProducts)
            {
                requiresRealTimeInventoryProduct.Availability = new AvailabilityDto { MessageType = AvailabilityMessageType.None };
            }
        }

        /// <summary>
        /// Copies the title, keywords, description and structured data from the catalog page; with
        /// no catalog page the model keeps its own values.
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

            // The domain list may be separated by commas or semicolons; only the first entry,
            // trimmed and lowercased, is used.
            var domain = SiteContext.Current.WebsiteDto.DomainName.Split(new[] { ',', ';' }).First().Trim().ToLower();
            return "https://" + domain + path;
        }

        private void SetUpFakePageContext()
        {
            PageContext.SetContextTo(new NullAbstractPage(), this, ContentMode.Live);
        }

        /// <summary>
        /// An empty AbstractPage, used only as the placeholder page in SetUpFakePageContext.
        /// </summary>
        private class NullAbstractPage : AbstractPage
        {
        }
    }
}
