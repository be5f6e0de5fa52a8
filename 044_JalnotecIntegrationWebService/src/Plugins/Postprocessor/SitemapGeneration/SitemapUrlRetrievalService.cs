/*
 * Builds sitemap entries for a website's CMS pages, products, categories and brands, each entry
 * carrying a location, change frequency, last-modified text, priority and hreflang alternate
 * links. Every public Retrieve method is a lazy iterator: it first stores the website's default
 * language in the shared defaultLanguage field, then walks its source (a page tree, a paged
 * product search, a category list or a paged brand collection) and yields entries only as the
 * caller enumerates. The per-language link helpers read defaultLanguage, so they see whatever the
 * most recently started enumeration stored. RetrieveProductUrls also adds to the caller's
 * searchResultCategoryIds list the ids of categories that hold searchable products, a list of the
 * same shape RetrieveCategoryUrls takes as categoryIdsWithProducts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Brands.Content;
using Jalnotec.Brands.Services;
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Core.Context;
using Jalnotec.Core.Exceptions;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
using Jalnotec.Websites.Integration.SitemapGeneration;
using Jalnotec.Spire.Models;
using Jalnotec.Spire.Services;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.SitemapGeneration
{
    /// <summary>
    /// Entry points differ by CMS kind: RetrieveCMSUrls walks the content tree from the page named
    /// "Home", while RetrieveSpireCMSUrls works from page-link trees fetched once per live
    /// language.
    /// </summary>
    public class SitemapUrlRetrievalService : ISitemapUrlRetrievalService, IDependency
    {
        protected readonly IContentHelper ContentHelper;
        protected readonly IProductSearchProvider ProductSearchProvider;
        /// <summary>
        /// Not a constructor parameter; the constructor resolves it from DependencyLocator.Current.
        /// </summary>
        protected readonly IBrandService brandService;
        protected readonly IPageLinkService pageLinkService;
        /// <summary>
        /// Obtained once in the constructor, so every repository query this instance runs goes
        /// through the same unit of work.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IRetrievePageService retrievePageService;
        protected readonly ICatalogPathBuilder CatalogPathBuilder;
        protected readonly IUrlService UrlService;
        protected readonly ILanguageRepository languageRepository;

        /// <summary>
        /// Set at the start of each Retrieve method and read later by the hreflang helpers, which
        /// pass its Id to UrlUtilities.AppendLanguageCodeIfNeeded.
        /// </summary>
        protected ILanguage defaultLanguage;

        public SitemapUrlRetrievalService(
            IUnitOfWorkFactory unitOfWorkFactory,
            IContentHelper contentHelper,
            IProductSearchProvider productSearchProvider,
            ICatalogPathBuilder catalogPathBuilder,
            IPageLinkService pageLinkService,
            IRetrievePageService retrievePageService,
            IUrlService urlService,
            ILanguageRepository languageRepository)
        {
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            ContentHelper = contentHelper;
            ProductSearchProvider = productSearchProvider;
            CatalogPathBuilder = catalogPathBuilder;
            // The brand service comes from the service locator, unlike the other collaborators,
            // which are injected.
            brandService = DependencyLocator.Current.GetInstance<IBrandService>();
            this.pageLinkService = pageLinkService;
            this.retrievePageService = retrievePageService;
            UrlService = urlService;
            this.languageRepository = languageRepository;
        }

        public IEnumerable<SitemapUrl> RetrieveCMSUrls(Uri baseUri, Guid websiteId, string microsite)
        {
            defaultLanguage = languageRepository.GetCachedDefault(websiteId);
            // Looks up the variant key of the content item named "Home" for this website; when
            // there is none, the iterator ends without yielding anything.
            var homePageVariantKey = UnitOfWork.GetTypedRepository<IContentItemRepository>().GetVariantKeyByName("Home", websiteId, false);
            if (homePageVariantKey != null)
            {
                // The home page is the root of the recursive walk, so only pages reachable from it
                // through child links can appear.
                foreach (var sitemapUrl in GetCmsPageSitemapUrls(homePageVariantKey.Value, baseUri, websiteId, microsite))
                {
                    yield return sitemapUrl;
                }
            }
        }

        /// <summary>
        /// Pre-order, depth-first flattening: a parent is yielded before its descendants. For A
        /// with children B (which has child C) and D, the order is A, B, C, D. A null list or null
        /// Children is treated as empty.
        /// </summary>
        private static IEnumerable<PageLinkModel> FlattenPageLinks(IEnumerable<PageLinkModel> pageLinks)
        {
            foreach (var pageLink in pageLinks ?? Enumerable.Empty<PageLinkModel>())
            {
                yield return pageLink;
                if (pageLink.Children != null)
                {
                    foreach (var child in FlattenPageLinks(pageLink.Children))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a minimal site context with no customer, the default currency and persona, and
        /// the given language, so page services resolve links and pages as they would for an
        /// anonymous visitor in that language.
        /// </summary>
        private ISiteContext GetSiteContext(Guid websiteId, Language language)
        {
            return new SiteContextDto(
                new WebsiteDto { Id = websiteId },
                (Customer)null,
                (Customer)null,
                string.Empty,
                null,
                new LanguageDto(language),
                UnitOfWork.GetTypedRepository<ICurrencyRepository>().GetCachedDefault(),
                null,
                null,
                default(Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType),
                UnitOfWork.GetTypedRepository<IPersonaRepository>().GetCachedDefault(),
                null,
                string.Empty);
        }

        /// <summary>
        /// Collects the page links of every live language first, because each default-language page
        /// needs its matching pages in the other languages to build hreflang links.
        /// </summary>
        public IEnumerable<SitemapUrl> RetrieveSpireCMSUrls(Uri baseUri, Website website)
        {
            defaultLanguage = languageRepository.GetCachedDefault(website.Id);

            // Languages that are not live are ignored both for entries and for alternate links.
            var websiteLanguages = website.WebsiteLanguages.Where(o => o.IsLive).ToList();

            IList<PageLinkModel> defaultPageLinks = null;
            var altPageLinksLookup = new Dictionary<ILanguage, IList<PageLinkModel>>();

            foreach (var websiteLanguage in websiteLanguages)
            {
                var siteContext = GetSiteContext(website.Id, websiteLanguage.Language);

                List<PageLinkModel> pageLinks;
                // Only the default-language result is kept as a tree, because
                // GetSpireCmsPageSitemapUrls walks that tree; the other languages are only
                // searched by page Id, so flat lists are enough.
                if (websiteLanguage.LanguageId == defaultLanguage.Id)
                {
                    defaultPageLinks = pageLinkService.GetLinks(UnitOfWork, siteContext);
                    // A null default result becomes an empty flat list here and leaves
                    // defaultPageLinks null, which stops the iterator below.
                    pageLinks = defaultPageLinks != null ? FlattenPageLinks(defaultPageLinks).ToList() : new List<PageLinkModel>();
                }
                else
                {
                    // FlattenPageLinks already treats a null result as empty, so no separate null
                    // check is needed on this branch.
                    pageLinks = FlattenPageLinks(pageLinkService.GetLinks(UnitOfWork, siteContext)).ToList();
                }

                // The default language is added too, so the lookup holds every live language and
                // the hreflang links include the default language itself.
                altPageLinksLookup.Add(websiteLanguage.Language, pageLinks);
            }

            // Reached when the default language is not among the live languages or its link
            // service returned null; then no CMS page entries are produced.
            if (defaultPageLinks == null)
            {
                yield break;
            }

            foreach (var sitemapUrl in GetSpireCmsPageSitemapUrls(defaultPageLinks, baseUri, altPageLinksLookup))
            {
                yield return sitemapUrl;
            }
        }

        /// <summary>
        /// Formats the date as year-month-day, "T", hour:minute:second and the UTC offset with a
        /// colon (for example +02:00), the form sitemap lastmod values use; null gives an empty
        /// string.
        /// </summary>
        protected string FormatSitemapDate(DateTimeOffset? date) => date?.ToString("yyyy-MM-ddTHH:mm:sszzz") ?? string.Empty;

        /// <summary>
        /// Pages through a product search covering all products of the site, turning each product
        /// that belongs to one of the given categories into one or more sitemap entries.
        /// </summary>
        public IEnumerable<SitemapUrl> RetrieveProductUrls(Uri baseUri, Website website, List<Category> categories, List<Guid> searchResultCategoryIds, string microsite)
        {
            defaultLanguage = languageRepository.GetCachedDefault(website.Id);

            var websiteLanguages = website.WebsiteLanguages.Where(o => o.IsLive).ToList();

            // ExcludeProductPagesFromSearchEngines suppresses every product entry but still lets
            // the loop record category ids; UseCanonicalLinksForProductsJalnoTecMap switches from
            // one entry per category to one canonical entry per product.
            var seoSettings = SettingsGroupProvider.Current.Get<SeoSettings>(website.Id);
            var excludeFromSitemap = seoSettings.ExcludeProductPagesFromSearchEngines;
            var useCanonicalLinks = seoSettings.UseCanonicalLinksForProductsJalnoTecMap;

            // Search pages are numbered from 1.
            bool reachedEnd = false;
            int currentPage = 1;

            while (!reachedEnd)
            {
                // send empty categoryId with search to retrieve all products
                var searchParameter = new ProductSearchParameter
                {
                    Page = currentPage,
                    WebSiteId = website.Id,
                    DoFacetedSearches = false,
                    MaxHits = 100000000,
                    IsSitemapSearch = true,
                };

                // Each loop pass runs one search request for the current page.
                var searchResult = ProductSearchProvider.GetSearchResults(searchParameter);

                // Products without category ids are skipped entirely and contribute nothing to
                // searchResultCategoryIds.
                foreach (var searchProduct in searchResult.Products.Where(x => x.CategoryIds != null))
                {
                    // Keeps only categories from the passed list; a product whose categories are
                    // all outside it produces no entry.
                    var productCategories = categories.Where(x => searchProduct.CategoryIds.Contains(x.Id)).ToList();

                    if (productCategories.Any())
                    {
                        // Reset per product; it limits canonical mode to a single entry for the
                        // product.
                        var productAlreadyIncluded = false;

                        // check if the product exists in the DB
                        var product = !excludeFromSitemap ?
                            UnitOfWork.GetRepository<Product>()
                                .GetTableAsNoTracking()
                                .FirstOrDefault(o => o.ErpNumber == searchProduct.ERPNumber) : null;

                        foreach (var category in productCategories)
                        {
                            // Category ids are recorded before the exclusion check, so this list
                            // fills even when product pages are excluded or the product is missing
                            // from the database.
                            if (!searchResultCategoryIds.Contains(category.Id))
                            {
                                searchResultCategoryIds.Add(category.Id);
                            }

                            // if product is excluded from the sitemap or doesn't exist do not add it.
                            if (excludeFromSitemap ||
                                product == null)
                            {
                                continue;
                            }

                            string urlPath;
                            if (useCanonicalLinks)
                            {
                                // In canonical mode only the first matching category yields an
                                // entry. A product in categories X and Y gives one canonical URL
                                // here, but two category-based URLs when canonical links are off.
                                if (productAlreadyIncluded)
                                {
                                    continue;
                                }
                                // The category is not passed, so the canonical path does not
                                // depend on which category matched first.
                                urlPath = CatalogPathBuilder.MakeCanonicalProductUrlPath(product, null);
                            }
                            else
                            {
                                urlPath = CatalogPathBuilder.MakeCatalogUrlPath(category, product, microsite);
                            }

                            var uri = new Uri(baseUri, urlPath);
                            // Set only after an entry is built, so a product skipped as missing or
                            // excluded never marks itself as included.
                            productAlreadyIncluded = true;

                            // Product entries use a fixed priority of 0.65, between category
                            // priorities (0.70 to 0.85 for paths with at least one slash) and the
                            // 0.5 of generic pages and brands.
                            yield return new SitemapUrl
                            {
                                Location = uri.AbsoluteUri,
                                ChangeFrequency = ProductChangeFrequency(searchProduct),
                                LastModified = FormatSitemapDate(searchProduct.ModifiedOn),
                                Priority = 0.65,
                                LanguageLinks = GenerateLanguageLinks(baseUri, product, category, websiteLanguages, microsite, useCanonicalLinks)
                            };
                        }
                    }
                }
                // The page number advances before the end check, so it already points to the next
                // page if the loop continues.
                currentPage++;

                // If the number of rows we pulled back is less than the page size we assume we've
                // hit the last "page"
                if (searchResult.Products.Count < searchResult.PageSize)
                {
                    reachedEnd = true;
                }
            }
        }

        /// <summary>
        /// Returns "monthly" for every product; the argument does not affect the result.
        /// </summary>
        public string ProductChangeFrequency(ProductSearchResultDto product)
        {
            return "monthly";
        }

        /// <summary>
        /// Returns "monthly" for every category.
        /// </summary>
        protected string CategoryChangeFrequency(Category category)
        {
            return "monthly";
        }

        /// <summary>
        /// Returns "monthly" for every brand, including the null passed for the root brands page.
        /// </summary>
        protected string BrandChangeFrequency(Brand brand)
        {
            return "monthly";
        }

        /// <summary>
        /// Returns "monthly" for every classic content page.
        /// </summary>
        protected string ContentPageChangeFrequency(ContentPage page)
        {
            return "monthly";
        }

        /// <summary>
        /// Emits one entry per id in categoryIdsWithProducts, in that list's order, using the
        /// matching Category from categories; ids without a match are skipped.
        /// </summary>
        public IEnumerable<SitemapUrl> RetrieveCategoryUrls(Uri baseUri, List<Category> categories, Website website, List<Guid> categoryIdsWithProducts, string microsite)
        {
            defaultLanguage = languageRepository.GetCachedDefault(website.Id);

            var websiteLanguages = website.WebsiteLanguages.Where(o => o.IsLive).ToList();

            foreach (var categoryId in categoryIdsWithProducts)
            {
                // SingleOrDefault throws if categories holds the same id twice.
                var category = categories.SingleOrDefault(o => o.Id == categoryId);
                if (category == null)
                {
                    continue;
                }

                // An empty product argument makes the path builder produce the category page path
                // rather than a product path.
                var urlPath = CatalogPathBuilder.MakeCatalogUrlPath(category, string.Empty, microsite);
                // Depth is the number of '/' characters in the path and drives the priority below.
                var depth = urlPath.Count(o => o == '/');
                var uri = new Uri(baseUri, urlPath);
                yield return new SitemapUrl
                {
                    Location = uri.AbsoluteUri,
                    ChangeFrequency = CategoryChangeFrequency(category),
                    LastModified = FormatSitemapDate(category.ModifiedOn),
                    Priority = Math.Round(Math.Max(0.85 - ((depth - 1) * 0.05), 0.70), 2),
                    LanguageLinks = GenerateLanguageLinks(baseUri, category, websiteLanguages, microsite)
                };
            }
        }
        /// <summary>
        /// Yields the root brands page, then for each brand its detail page (unless hidden), its
        /// brand catalog page and a catalog page for each of its product lines.
        /// </summary>
        public IEnumerable<SitemapUrl> RetrieveBrandUrls(
           Uri baseUri,
           Website website,
           string microsite)
        {
            defaultLanguage = languageRepository.GetCachedDefault(website.Id);

            var websiteLanguages = website.WebsiteLanguages.Where(o => o.IsLive).ToList();

            // Classic sites read the brand pages through ContentHelper; other CMS types go through
            // retrievePageService with a site context.
            var isClassicCmsType = website.CmsType.EqualsIgnoreCase(CmsType.Classic.ToString());

            // Add URLs for root brands page
            var relativeUrlPath = CatalogPathBuilder.MakeBrandDetailUrlPath((Brand)null, null, microsite);

            var uri = new Uri(baseUri, relativeUrlPath);
            var disallowInRobotsTxt = false;

            // The default live language is preferred, otherwise the first live one; with no live
            // language nothing at all is yielded.
            var webSiteLanguage = websiteLanguages.FirstOrDefault(o => o.IsDefault)
                                  ?? websiteLanguages.FirstOrDefault();

            DateTimeOffset? modifiedOn;
            if (webSiteLanguage == null)
            {
                yield break;
            }

            // Values are only gathered inside this try and yielded after it, because C# does not
            // allow yield return inside a try block that has a catch clause.
            try
            {
                if (isClassicCmsType)
                {
                    var getPageResult = ContentHelper.GetPage<BrandsPage>(websiteId: website.Id);
                    var brandsPage = getPageResult.Page;

                    disallowInRobotsTxt = brandsPage.DisallowInRobotsTxt;
                    modifiedOn = brandsPage.PublishOn;
                }
                else 
                {
                    // A missing brands page ends the whole enumeration, so no brand detail, brand
                    // catalog or product line entries are produced either.
                    var brandsPageResult = retrievePageService.GetPageByType(UnitOfWork, GetSiteContext(website.Id, webSiteLanguage.Language), "BrandsPage");
                    if (brandsPageResult?.Page == null)
                    {
                        yield break;
                    }

                    if (brandsPageResult.Page.GeneralFields.TryGetValue("hideFromSearchEngines", out var value))
                    {
                        // Only a stored value equal to boolean true hides the page; any other
                        // value, or a missing field, leaves it visible.
                        disallowInRobotsTxt = value.Equals(true);
                    }
                    // Uses the latest publish date of this page's versions that were published
                    // before the current time.
                    modifiedOn = UnitOfWork.GetRepository<PageVersion>().GetTableAsNoTracking().Where(o => o.PageId == brandsPageResult.Page.Id && o.PublishOn < DateTimeProvider.Current.Now).Max(o => o.PublishOn);
                }
            }
            catch (CreatableContentNotFoundException)
            {
                //Brand Pages are being fetched from coreContent. So skipping the page creation, if not found
                yield break;
            }

            // The root page can be hidden while brand entries still follow; its last-modified text
            // falls back to the current UTC time when no date was found.
            if (!disallowInRobotsTxt)
            {
                yield return new SitemapUrl
                {
                    Location = uri.AbsoluteUri,
                    ChangeFrequency = BrandChangeFrequency(null),
                    LastModified = FormatSitemapDate(modifiedOn ?? DateTime.UtcNow),
                    Priority = 0.5,
                    LanguageLinks = GetBrandRootUrls(baseUri, websiteLanguages),
                };
            }

            var reachedEnd = false;
            var currentPage = 1;
            // Read once and applied to every brand; it hides only brand detail entries, not brand
            // catalog or product line entries.
            var brandDetailPageDisallowInRobotsTxt = false;

            try
            {
                if (isClassicCmsType)
                {
                    var getPageResult = ContentHelper.GetPage<BrandDetailPage>(websiteId: website.Id);
                    var brandDetailPage = getPageResult.Page;

                    brandDetailPageDisallowInRobotsTxt = brandDetailPage.DisallowInRobotsTxt;
                }
                else
                {
                    var brandDetailsPageResult = retrievePageService.GetPageByType(UnitOfWork, GetSiteContext(website.Id, webSiteLanguage.Language), "BrandDetailsPage");
                    if (brandDetailsPageResult?.Page == null)
                    {
                        // A missing brand details page likewise ends the enumeration before any
                        // brand is processed.
                        yield break;
                    }

                    if (brandDetailsPageResult.Page.GeneralFields.TryGetValue("hideFromSearchEngines", out var value))
                    {
                        brandDetailPageDisallowInRobotsTxt = value.Equals(true);
                    }
                }
            }
            catch (CreatableContentNotFoundException)
            {
                //Brand Pages are being fetched from coreContent. So skipping the page creation, if not found
                yield break;
            }

            // Loaded once as a set of brand ids, so each brand needs only an in-memory check
            // before product lines are fetched for it.
            var productLineRepository = UnitOfWork.GetRepository<ProductLine>();
            var brandsWithProductLines = new HashSet<Guid>(productLineRepository.GetTableAsNoTracking()
                .Select(o => o.BrandId)
                .Distinct());

            while (!reachedEnd)
            {
                // Brands are fetched eight per page; the same size decides when the loop ends
                // below.
                var brands = RetrieveBrandsWithProducts(website, currentPage, 8).ToList();
                foreach (var brand in brands)
                {
                    // Brand catalog entries below are emitted whether or not detail pages are
                    // hidden.
                    if (!brandDetailPageDisallowInRobotsTxt)
                    {
                        var brandDetailRelativeUrlPath = CatalogPathBuilder.MakeBrandDetailUrlPath(brand, null, microsite);
                        var brandDetailUri = new Uri(baseUri, brandDetailRelativeUrlPath);
                        yield return new SitemapUrl
                        {
                            Location = brandDetailUri.AbsoluteUri,
                            ChangeFrequency = BrandChangeFrequency(brand),
                            LastModified = FormatSitemapDate(brand.ModifiedOn),
                            Priority = 0.5,
                            LanguageLinks = GenerateBrandLinks(baseUri, brand, null, websiteLanguages),
                        };
                    }

                    var brandCatalogRelativeUrlPath = CatalogPathBuilder.MakeBrandCatalogUrlPath(brand, null, null, null, null, microsite);
                    var brandCatalogUri = new Uri(baseUri, brandCatalogRelativeUrlPath);
                    yield return new SitemapUrl
                    {
                        Location = brandCatalogUri.AbsoluteUri,
                        ChangeFrequency = BrandChangeFrequency(brand),
                        LastModified = FormatSitemapDate(brand.ModifiedOn),
                        Priority = 0.5,
                        LanguageLinks = GenerateBrandCatalogLinks(baseUri, brand, websiteLanguages),
                    };

                    if (brandsWithProductLines.Contains(brand.Id))
                    {
                        // Fetches all product lines of the brand, paging eight at a time.
                        var productLines = GetProductLinesWithProducts(website, brand, 8);
                        foreach (var productLine in productLines)
                        {
                            var productLineCatalogRelativeUrlPath = CatalogPathBuilder.MakeBrandCatalogUrlPath(brand, productLine, null, null, null, microsite);
                            var productLineCatalogUri = new Uri(baseUri, productLineCatalogRelativeUrlPath);
                            yield return new SitemapUrl
                            {
                                Location = productLineCatalogUri.AbsoluteUri,
                                ChangeFrequency = BrandChangeFrequency(brand),
                                LastModified = FormatSitemapDate(brand.ModifiedOn),
                                Priority = 0.5,
                                LanguageLinks = GenerateBrandLinks(baseUri, brand, productLine, websiteLanguages),
                            };
                        }
                    }
                }

                currentPage++;
                // With 20 brands the pages hold 8, 8 and 4, so the loop ends after the third
                // request; with 16 a third request returns 0 and ends it.
                if (brands.Count < 8)
                {
                    // magic number 8 - this will be the page size we use when we retrieve brands with products.
                    // so if we retrieved brands with products with a page size of 8 and we retrieved 7 records back
                    // then we are done.
                    reachedEnd = true;
                }
            }
        }

        /// <summary>
        /// Returns one page of the website's brands from the brand service, at the given page
        /// number and page size.
        /// </summary>
        protected List<Brand> RetrieveBrandsWithProducts(Website website, int currentPage, int pageSize)
        {
            // The local copy has the same name as the field and refers to the same service
            // instance.
            var brandService = this.brandService;
            var parameter = new GetBrandCollectionParameter
            {
                Page = currentPage,
                PageSize = pageSize,
                WebsiteId = website.Id,
            };

            var result = brandService.GetBrandCollection(parameter);

            return result.Brands.ToList();
        }

        /// <summary>
        /// Requests pages of product lines for the brand until a page is null or shorter than
        /// pageSize, and returns all lines gathered. With pageSize 8 and 11 lines, pages of 8 and 3
        /// are read, then it stops.
        /// </summary>
        protected List<ProductLine> GetProductLinesWithProducts(Website website, Brand brand, int pageSize)
        {
            var productLines = new List<ProductLine>();

            var brandService = this.brandService;
            var reachedEnd = false;
            var currentPage = 1;
            while (!reachedEnd)
            {
                var parameter = new GetBrandProductLineCollectionParameter
                {
                    Page = currentPage,
                    PageSize = pageSize,
                    BrandId = brand.Id,
                    WebsiteId = website.Id,
                };
                var result = brandService.GetBrandProductLineCollection(parameter);

                // A null page adds nothing and also ends the loop below.
                if (result.ProductLines != null)
                {
                    productLines.AddRange(result.ProductLines?.ToList());
                }

                currentPage++;

                if (result.ProductLines == null || result.ProductLines.Count < pageSize)
                {
                    reachedEnd = true;
                }
            }

            return productLines;
        }

        /// <summary>
        /// Walks the default-language link tree depth-first, emitting each visible page before its
        /// descendants.
        /// </summary>
        protected IEnumerable<SitemapUrl> GetSpireCmsPageSitemapUrls(IList<PageLinkModel> defaultLanguagePageLinks, Uri baseUri, Dictionary<ILanguage, IList<PageLinkModel>> alternateLanguagePageLinks)
        {
            foreach (var defaultLanguagePageLink in defaultLanguagePageLinks)
            {
                // Pages hidden from search engines and the brands page are skipped, but their
                // children are still visited below. The brands page gets its entry from
                // RetrieveBrandUrls instead.
                if (!defaultLanguagePageLink.HideFromSearchEngines && defaultLanguagePageLink.Type != "BrandsPage")
                {
                    var uri = new Uri(baseUri, defaultLanguagePageLink.Url);

                    // A missing publish date falls back to the current UTC time; a date equal to
                    // DateTimeOffset.MinValue is replaced with the current local time.
                    DateTimeOffset fileTime = defaultLanguagePageLink.PublishOn ?? DateTime.UtcNow;
                    if (fileTime == DateTimeOffset.MinValue)
                    {
                        fileTime = DateTimeOffset.Now;
                    }

                    var sitemapUrl = new SitemapUrl
                    {
                        Location = uri.AbsoluteUri,
                        ChangeFrequency = "monthly",
                        LastModified = FormatSitemapDate(fileTime),
                        Priority = defaultLanguagePageLink.Type == "HomePage" ? 1.0 : 0.5,
                        LanguageLinks = GenerateSpireLanguageLinks(baseUri, defaultLanguagePageLink, alternateLanguagePageLinks)
                    };

                    yield return sitemapUrl;
                }

                // Recursion runs for every node, so a hidden or skipped parent does not hide its
                // children.
                if (defaultLanguagePageLink.Children != null)
                {
                    foreach (var sitemapUrl in GetSpireCmsPageSitemapUrls(defaultLanguagePageLink.Children, baseUri, alternateLanguagePageLinks))
                    {
                        yield return sitemapUrl;
                    }
                }
            }
        }

        /// <summary>
        /// Emits an entry for the classic content page with this variant key, then recurses into
        /// its child pages depth-first.
        /// </summary>
        protected IEnumerable<SitemapUrl> GetCmsPageSitemapUrls(int variantKey, Uri baseUri, Guid websiteId, string microsite)
        {
            GetPageResult<ContentPage> getPageResult = null;
            try
            {
                // Any exception from the lookup is swallowed, and the page then counts as missing.
                getPageResult = ContentHelper.GetPageByVariantKey<ContentPage>(variantKey);
            }
            catch
            {
            }

            // A missing page ends this branch, so none of its descendants are visited either.
            if (getPageResult?.Page == null)
            {
                yield break;
            }

            var page = getPageResult.Page;
            // Pages disallowed in robots.txt or without a URL get no entry, but their children are
            // still walked below.
            if (!page.DisallowInRobotsTxt && !string.IsNullOrWhiteSpace(page.Url))
            {
                var url = page.Url;
                if (!string.IsNullOrWhiteSpace(microsite))
                {
                    // The microsite is prefixed by plain concatenation, for example "/outlet" and
                    // "/about" give "/outlet/about"; no separator is added.
                    url = microsite + url;
                }

                var uri = new Uri(baseUri, url);
                var sitemapUrl = new SitemapUrl
                {
                    Location = uri.AbsoluteUri,
                    ChangeFrequency = ContentPageChangeFrequency(page),
                    LastModified = FormatSitemapDate(page.PublishOn ?? DateTime.UtcNow),
                    Priority = page is HomePage ? 1.0 : 0.5,
                    LanguageLinks = GenerateLanguageLinks(variantKey, url, baseUri, websiteId)
                };

                yield return sitemapUrl;
            }

            // If loading children throws, the page is treated as having none.
            var children = Enumerable.Empty<ContentPage>();
            try
            {
                children = ContentHelper.GetChildPagesForVariantKey<ContentPage>(page.VariantKey.Value)
                    .Where(x => x.IsPage);
            }
            catch
            {
            }

            foreach (var child in children)
            {
                // Each child restarts the same lookup by its own variant key, so a page that fails
                // to load cuts off only its own subtree.
                foreach (var sitemapUrl in GetCmsPageSitemapUrls(child.VariantKey.Value, baseUri, websiteId, microsite))
                {
                    yield return sitemapUrl;
                }
            }
        }

        /// <summary>
        /// Turns the alternate-language URLs of a classic page, keyed by language code, into
        /// hreflang links resolved against the base URI.
        /// </summary>
        protected List<SitemapLink> GenerateLanguageLinks(int variantKey, string pagePath, Uri baseUri, Guid websiteId)
        {
            return UrlService.GetAlternateLanguageUrls(variantKey, pagePath, websiteId).Select(o =>
            {
                // When an alternate URL normalizes to the same path as the page itself, the
                // language code is added as the SetContextLanguageCode query parameter, so that
                // link still differs from the others and carries its language.
                var uri = UrlUtilities.NormalizeUrl(o.Value) != UrlUtilities.NormalizeUrl(pagePath)
                    ? new Uri(baseUri, o.Value)
                    : new Uri(baseUri, o.Value).SetQueryStringParameter("SetContextLanguageCode", o.Key);

                return new SitemapLink { HrefLang = o.Key, Href = uri.AbsoluteUri };
            }).ToList();
        }

        /// <summary>
        /// Builds hreflang links for one page by finding the page with the same Id in each
        /// language's flat link list.
        /// </summary>
        protected List<SitemapLink> GenerateSpireLanguageLinks(Uri baseUri, PageLinkModel defaultLanguagePageLink, Dictionary<ILanguage, IList<PageLinkModel>> alternateLanguagePageLinks)
        {
            // With at most one live language there are no alternates, so an empty list is
            // returned.
            if (alternateLanguagePageLinks.Count <= 1)
            {
                return new List<SitemapLink>();
            }

            var links = new List<SitemapLink>();

            foreach (var language in alternateLanguagePageLinks.Keys)
            {
                // A language that has no page with this Id gets no link.
                var alternatePageLink = alternateLanguagePageLinks[language].FirstOrDefault(o => o.Id == defaultLanguagePageLink.Id);
                if (alternatePageLink == null)
                {
                    continue;
                }

                // The alternate URL is passed together with the default-language URL, the language
                // and the default language id, and the helper derives the final path from them.
                var uri = new Uri(baseUri, UrlUtilities.AppendLanguageCodeIfNeeded(alternatePageLink.Url, defaultLanguagePageLink.Url, language, defaultLanguage.Id));

                links.Add(new SitemapLink { HrefLang = language.LanguageCode, Href = uri.AbsoluteUri });
            }

            return links;
        }

        /// <summary>
        /// Builds hreflang links for a product entry, including the current language itself; the
        /// path kind (canonical or category-based) matches the one used for the entry.
        /// </summary>
        protected List<SitemapLink> GenerateLanguageLinks(Uri baseUri, Product product, Category category, List<WebsiteLanguage> websiteLanguages, string microsite, bool useCanonicalLinks)
        {
            if (websiteLanguages.Count <= 1)
            {
                return new List<SitemapLink>();
            }

            // The path without a language is built once and passed to every call below, which
            // compares each language's path against it.
            var defaultPath = useCanonicalLinks ? CatalogPathBuilder.MakeCanonicalProductUrlPath(product) : CatalogPathBuilder.MakeCatalogUrlPath(category, product, microsite);
            return websiteLanguages.Select(websiteLanguage =>
            {
                var path = useCanonicalLinks ? CatalogPathBuilder.MakeCanonicalProductUrlPath(product, websiteLanguage.Language) : CatalogPathBuilder.MakeCatalogUrlPath(category, product, microsite, websiteLanguage.Language);
                var uri = new Uri(baseUri, UrlUtilities.AppendLanguageCodeIfNeeded(path, defaultPath, websiteLanguage.Language, defaultLanguage.Id));

                return new SitemapLink { HrefLang = websiteLanguage.Language.LanguageCode, Href = uri.AbsoluteUri };
            }).ToList();
        }

        /// <summary>
        /// Builds hreflang links for a category page in the same way as the product helper, using
        /// category paths without a product.
        /// </summary>
        protected List<SitemapLink> GenerateLanguageLinks(Uri baseUri, Category category, List<WebsiteLanguage> websiteLanguages, string microsite)
        {
            if (websiteLanguages.Count <= 1)
            {
                return new List<SitemapLink>();
            }

            var defaultPath = CatalogPathBuilder.MakeCatalogUrlPath(category, string.Empty, microsite);
            return websiteLanguages.Select(websiteLanguage =>
            {
                var path = CatalogPathBuilder.MakeCatalogUrlPath(category, string.Empty, microsite, websiteLanguage.Language);
                var uri = new Uri(baseUri, UrlUtilities.AppendLanguageCodeIfNeeded(path, defaultPath, websiteLanguage.Language, defaultLanguage.Id));

                return new SitemapLink { HrefLang = websiteLanguage.Language.LanguageCode, Href = uri.AbsoluteUri };
            }).ToList();
        }

        /// <summary>
        /// Without a product line the links point to brand detail pages, with one they point to
        /// that product line's brand catalog pages.
        /// </summary>
        protected List<SitemapLink> GenerateBrandLinks(Uri baseUri, Brand brand, ProductLine productLine, List<WebsiteLanguage> websiteLanguages)
        {
            if (websiteLanguages.Count <= 1)
            {
                return new List<SitemapLink>();
            }

            var defaultPath = productLine == null ? CatalogPathBuilder.MakeBrandDetailUrlPath(brand) : CatalogPathBuilder.MakeBrandCatalogUrlPath(brand, productLine);
            return websiteLanguages.Select(websiteLanguage =>
            {
                var path = productLine == null ? CatalogPathBuilder.MakeBrandDetailUrlPath(brand, websiteLanguage.Language) : CatalogPathBuilder.MakeBrandCatalogUrlPath(brand, productLine, null, null, websiteLanguage.Language);
                var uri = new Uri(baseUri, UrlUtilities.AppendLanguageCodeIfNeeded(path, defaultPath, websiteLanguage.Language, defaultLanguage.Id));

                return new SitemapLink { HrefLang = websiteLanguage.Language.LanguageCode, Href = uri.AbsoluteUri };
            }).ToList();
        }

        /// <summary>
        /// Builds hreflang links for the brand catalog page with no product line or other filters,
        /// matching the path used for the entry.
        /// </summary>
        private List<SitemapLink> GenerateBrandCatalogLinks(Uri baseUri, Brand brand, List<WebsiteLanguage> websiteLanguages)
        {
            if (websiteLanguages.Count <= 1)
            {
                return new List<SitemapLink>();
            }

            var defaultPath = CatalogPathBuilder.MakeBrandCatalogUrlPath(brand, null, null, null, null);
            return websiteLanguages.Select(websiteLanguage =>
            {
                var path = CatalogPathBuilder.MakeBrandCatalogUrlPath(brand, null, null, null, websiteLanguage.Language);
                var uri = new Uri(baseUri, UrlUtilities.AppendLanguageCodeIfNeeded(path, defaultPath, websiteLanguage.Language, defaultLanguage.Id));

                return new SitemapLink { HrefLang = websiteLanguage.Language.LanguageCode, Href = uri.AbsoluteUri };
            }).ToList();
        }

        /// <summary>
        /// Builds hreflang links for the root brands page from the brand root path of each live
        /// language, compared against the path built without a language.
        /// </summary>
        private List<SitemapLink> GetBrandRootUrls(Uri baseUri, List<WebsiteLanguage> websiteLanguages)
        {
            if (websiteLanguages.Count <= 1)
            {
                return new List<SitemapLink>();
            }

            var defaultPath = CatalogPathBuilder.GetBrandRootPath(null);
            return websiteLanguages.Select(websiteLanguage =>
            {
                var path = CatalogPathBuilder.GetBrandRootPath(websiteLanguage.Language);
                var uri = new Uri(baseUri, UrlUtilities.AppendLanguageCodeIfNeeded(path, defaultPath, websiteLanguage.Language, defaultLanguage.Id));

                return new SitemapLink { HrefLang = websiteLanguage.Language.LanguageCode, Href = uri.AbsoluteUri };
            }).ToList();
        }
    }
}
