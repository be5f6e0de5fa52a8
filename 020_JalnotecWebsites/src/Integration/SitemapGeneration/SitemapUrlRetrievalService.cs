/*
 * Builds sitemap entries for one website from three sources: CMS pages, walked recursively down
 * from each root page; product pages, read from the product search provider a thousand at a time;
 * and category pages. Every public method is a lazy iterator, so no query runs until the caller
 * enumerates the result. RetrieveProductUrls adds the ids of matched categories to the caller's
 * list, and RetrieveCategoryUrls reads that same list, so the product sequence must be fully
 * enumerated first. Each entry carries a lowercased absolute URL, a formatted date, a priority and
 * one alternate link per site language.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Extensions;
using Jalnotec.Websites.Integration.SitemapGeneration.Models;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Repositories.Interfaces;

using Microsoft.Practices.ServiceLocation;

namespace Jalnotec.Websites.Integration.SitemapGeneration
{
    public class SitemapUrlRetrievalService : ISitemapUrlRetrievalService, IDependency
    {
        #region Constructors
        public SitemapUrlRetrievalService(IUnitOfWork unitOfWork, IContentHelper contentHelper, IProductSearchProvider productSearchProvider)
        {
            this.UnitOfWork = unitOfWork;
            this.ContentHelper = contentHelper;
            this.ProductSearchProvider = productSearchProvider;
            // Resolved from the global service locator when the service is constructed, so the
            // container must already be set up at that point.
            this.CatalogPathBuilder = ServiceLocator.Current.GetInstance<ICatalogPathBuilder>();
        }
        #endregion
        #region Members - Protected
        /// <summary>
        /// Query parameter added to every alternate-language link; its value is the full language
        /// code.
        /// </summary>
        protected readonly string LanguageQueryStringKey = "setcontextlanguagecode";
        protected readonly IContentHelper ContentHelper;
        protected readonly IProductSearchProvider ProductSearchProvider;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;
        #endregion

        #region Methods - Public
        /// <summary>
        /// Selects only root pages: published, not retracted, flagged as pages and without a
        /// parent. Descendants are reached through the recursion in GetCmsPageSitemapUrls, and the
        /// query runs only once enumeration starts.
        /// </summary>
        public virtual IEnumerable<SitemapUrl> RetrieveCMSUrls(Uri baseUri, List<WebSiteLanguage> websiteLanguages, Guid websiteId, string microsite)
        {
            IQueryable<int> distinctPages = UnitOfWork.GetRepository<ContentPage>().GetTable()
                    .Where(x => x.WebSiteId == websiteId && !x.IsRetracted && x.IsPage && x.PublishOn != null && x.ParentContentKey == null)
                    .Select(x => x.ContentKey)
                    .Distinct();

            foreach (int contentKey in distinctPages)
            {
                foreach (SitemapUrl sitemapUrl in GetCmsPageSitemapUrls(contentKey, baseUri, websiteLanguages, microsite))
                {
                    yield return sitemapUrl;
                }
            }
        }

        public virtual IEnumerable<SitemapUrl> RetrieveProductUrls(Uri baseUri, WebSite website, List<Category> categories, List<WebSiteLanguage> websiteLanguages, List<Guid> searchResultCategoryIds, string microsite)
        {
            // The variable holds the "SEO_ExcludeProductPagesFromSearchEngines" setting; when it
            // is true, the loop below emits no product URLs but still records their categories.
            var appSettingIncludeProductDataWithoutCatalogPathInUrl = this.UnitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<bool>("SEO_ExcludeProductPagesFromSearchEngines", website);
            var appSettingUseCanonicalLinksForProductsJalnoTecMap = this.UnitOfWork.GetTypedRepository<IWebSiteConfigurationRepository>().GetOrCreateByName<bool>("SEO_UseCanonicalLinksForProductsJalnoTecMap", website);

            bool stopLoopProcessing = false;
            int n = 0;
            while (!stopLoopProcessing)
            {
                // Page n begins at row n * 1000, so the third request (n = 2) starts at row 2000.
                int startRow = n * 1000;

                IProductSearchResult searchResult = this.ProductSearchProvider.GetSearchResults(
                    new ProductSearchParameter
                    {
                        StartRow = startRow,
                        PageSize = 1000,
                        WebSiteId = website.Id,
                        DoFacetedSearches = false,
                        MaxHits = 100000000
                    });

                // Products with no category ids are skipped, as are products whose ids match none
                // of the supplied categories.
                var productsWithCategories = searchResult.StyleProductInfos.Where(x => x.CategoryIds != null);
                foreach (var product in productsWithCategories)
                {
                    var productCategories = categories.Where(x => product.CategoryIds.Contains(x.Id)).ToList();

                    if (!productCategories.Any())
                    {
                        continue;
                    }

                    var categoryUrlProcessed = false;
                    foreach (var category in productCategories)
                    {
                        // Mutates the caller's list without adding duplicates; this is what
                        // RetrieveCategoryUrls later draws from.
                        if (!searchResultCategoryIds.Contains(category.Id))
                        {
                            searchResultCategoryIds.Add(category.Id);
                        }

                        string productUrl;
                        // Skips URL building, but only after the category id has been recorded
                        // above.
                        if (appSettingIncludeProductDataWithoutCatalogPathInUrl)
                        {
                            continue;
                        }
                        else if (appSettingUseCanonicalLinksForProductsJalnoTecMap)
                        {
                            // In canonical mode each product yields one URL, no matter how many
                            // categories it belongs to. The flag is set after the first yield, so
                            // later categories are skipped.
                            if (categoryUrlProcessed)
                            {
                               continue;
                            }

                            productUrl = this.CatalogPathBuilder.MakeCanonicalProductUrlPath(product.UrlSegment);
                        }
                        else
                        {

                            // Without canonical links a product gets one catalog URL per matching
                            // category, so a product in three categories appears three times.
                            productUrl = this.CatalogPathBuilder.MakeCatalogUrlPath(category, product.UrlSegment,microsite);
                        }
                        var productPage = new Uri(baseUri, productUrl);
                        categoryUrlProcessed = true;
                        yield return new SitemapUrl
                        {
                            Location = productPage.AbsoluteUri.ToLower(),
                            ChangeFrequency = ProductChangeFrequency(product),
                            LastModified = this.FormatSitemapDate(product.ModifiedOn),
                            Priority = 0.65,
                            LanguageLinks = GenerateLanguageLinks(productPage, websiteLanguages)
                        };
                    }
                }

                // A short page ends the loop. If the last page holds exactly 1000 products, one
                // more request is made, and it returns nothing.
                if (searchResult.StyleProductInfos.Count < 1000)
                {
                    stopLoopProcessing = true;
                }

                n++;
            }
        }

        public virtual string ProductChangeFrequency(StyleProductInfo product)
        {
            return "monthly";
        }

        public virtual IEnumerable<SitemapUrl> RetrieveCategoryUrls(Uri baseUri, List<Category> categories, List<WebSiteLanguage> websiteLanguages, List<Guid> categoryIdsWithProducts, string microsite)
        {
            foreach (Guid categoryId in categoryIdsWithProducts)
            {
                // SingleOrDefault throws if the supplied categories contain the same id twice. Ids
                // with no matching category are skipped.
                Category category = categories.SingleOrDefault(x => x.Id == categoryId);
                if (category == null)
                {
                    continue;
                }

                string appPath = this.CatalogPathBuilder.MakeCatalogUrlPath(category, string.Empty,microsite);

                // count number of '/'
                var depth = appPath.Count(x => x == '/');

                // Priority derives from the slash count. With 1 slash it is 0.85; with 3 slashes
                // it is 0.85 - 2 * 0.05 = 0.75. From 4 slashes on it stays at the 0.7 floor, and
                // with 0 slashes it rises to 0.9.
                Uri uri = new Uri(baseUri, appPath);

                yield return new SitemapUrl
                {
                    Location = uri.AbsoluteUri.ToLower(),
                    ChangeFrequency = "monthly",
                    LastModified = this.FormatSitemapDate(category.ModifiedOn),
                    Priority = Math.Round(Math.Max(0.85 - ((depth - 1) * 0.05), 0.7), 2),
                    LanguageLinks = GenerateLanguageLinks(uri, websiteLanguages)
                };
            }
        }
        #endregion

        #region Methods - Protected
        /// <summary>
        /// The zzz specifier appends the local UTC offset, for example +02:00, after the time.
        /// </summary>
        protected string FormatSitemapDate(DateTime date) => date.ToString("yyyy-MM-ddTHH:mm:sszzz");

        protected virtual IEnumerable<SitemapUrl> GetCmsPageSitemapUrls(int contentKey, Uri baseUri, List<WebSiteLanguage> websiteLanguages, string microsite)
        {
            GetPageResult<ContentPage> page = null;

            // Any exception from the lookup is swallowed. A page that cannot be loaded yields
            // nothing, and its children are not visited either, because the method exits before
            // the child lookup.
            try { page = ContentHelper.GetPage<ContentPage>(contentKey, false, false); } catch { }

            if (page == null || page.Page == null)
            {
                yield break;
            }

            // A page excluded in robots.txt, or one without a URL, is left out of the sitemap, but
            // its children are still traversed.
            if (!page.Page.DisallowInRobotsTxt && !string.IsNullOrWhiteSpace(page.Page.Url))
            {
                var pageUrl = page.Page.Url;
                if (!string.IsNullOrWhiteSpace(microsite))
                {
                    // The microsite string is prefixed directly to the page URL, with no separator
                    // added.
                    pageUrl = microsite + pageUrl;
                }
                var url = new Uri(baseUri, pageUrl);

                yield return new SitemapUrl
                {
                    Location = url.AbsoluteUri.ToLower(),
                    ChangeFrequency = "monthly",
                    LastModified = this.FormatSitemapDate(page.Page.PublishOn.GetValueOrDefault(DateTime.Now)),
                    Priority = (page.Page is HomePage) ? 1.0 : 0.5,
                    LanguageLinks = GenerateLanguageLinks(url, websiteLanguages)
                };
            }

            // If the child lookup fails, the children are treated as none. Recursion depth follows
            // the depth of the content tree.
            IEnumerable<ContentPage> childPages = Enumerable.Empty<ContentPage>(); try { childPages = ContentHelper.GetChildPages<ContentPage>(contentKey, false).Where(x => x.IsPage); } catch { }

            foreach (ContentPage childPage in childPages)
            {
                foreach (SitemapUrl sitemapUrl in GetCmsPageSitemapUrls(childPage.ContentKey, baseUri, websiteLanguages, microsite))
                {
                    yield return sitemapUrl;
                }
            }
        }

        protected virtual List<SitemapLink> GenerateLanguageLinks(Uri uri, List<WebSiteLanguage> websiteLanguages)
        {
            // HrefLang takes the first two letters of the language code, so every code must have
            // at least two characters or Substring throws. Href keeps the full code as the query
            // value.
            return websiteLanguages.Select(x => new SitemapLink { HrefLang = x.LanguageCode.Substring(0, 2).ToLower(), Href = uri.SetQueryStringParameter(LanguageQueryStringKey, x.LanguageCode).AbsoluteUri.ToLower() }).ToList();
        }
        #endregion
    }
}
