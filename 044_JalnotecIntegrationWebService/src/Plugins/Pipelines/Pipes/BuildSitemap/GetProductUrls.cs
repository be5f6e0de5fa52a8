/*
 * Pages through the product search index for the website and, for each hit, records the categories
 * it belongs to and adds sitemap entries for its product pages. Category ids are collected into
 * result.CategoryIds before any product filtering. As a result, GetCategoryUrls, whose Order is
 * 300 against this pipe's 200, sees them even when product pages are excluded from search engines.
 * Product URLs are built either as one canonical URL per product or as one URL per known category,
 * depending on the SEO setting. Each URL carries language links from GenerateLanguageLinks.
 */
namespace Jalnotec.Integration.WebService.Plugins.Pipelines.Pipes.BuildSitemap
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
    using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
    using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;
    using Jalnotec.WebFramework.Content.Services;

    [DependencyName("Pre Generation | 200")]
    internal class GetProductUrls : IPipe<BuildSitemapParameter, BuildSitemapResult>
    {
        private readonly IProductSearchProvider productSearchProvider;
        private readonly ICatalogPathBuilder catalogPathBuilder;

        public GetProductUrls(IProductSearchProvider productSearchProvider, ICatalogPathBuilder catalogPathBuilder)
        {
            this.productSearchProvider = productSearchProvider;
            this.catalogPathBuilder = catalogPathBuilder;
        }

        public int Order => 200;

        public BuildSitemapResult Execute(IUnitOfWork unitOfWork, BuildSitemapParameter parameter, BuildSitemapResult result)
        {
            // Skips everything when product urls are overridden or browsing needs sign-in.
            // In that case result.CategoryIds stays empty for later pipes.
            if (parameter.OverrideProductUrls || SettingsGroupProvider.Current.Get<SecuritySettings>(parameter.Website.Id).StorefrontAccess == StorefrontAccess.SignInRequiredToBrowse)
            {
                return result;
            }

            // Both SEO settings are read once per run, not per product.
            var seoSettings = SettingsGroupProvider.Current.Get<SeoSettings>(parameter.Website.Id);
            var excludeFromSe = seoSettings.ExcludeProductPagesFromSearchEngines;
            var useCanonicalLinks = seoSettings.UseCanonicalLinksForProductsJalnoTecMap;

            var page = 1;
            ProductSearchResult results = null;
            // results is null only before the first call; paging continues while a page comes back
            // full. With PageSize 500 and 1200 hits, pages of 500, 500 and 200 are read; with
            // exactly 1000 hits a third, empty page is fetched before the loop stops.
            while (results == null || results.Products.Count == results.PageSize)
            {
                results = this.productSearchProvider.GetSearchResults(
                    new ProductSearchParameter
                    {
                        Page             = page,
                        WebSiteId        = parameter.Website.Id,
                        DoFacetedSearches = false,
                        MaxHits           = 100000000,
                        IsSitemapSearch  = true
                    });

                foreach (var searchProduct in results.Products)
                {
                    // Products without category ids produce no URL and add no category id.
                    if (searchProduct.CategoryIds == null)
                    {
                        continue;
                    }

                    var categories = new List<Category>();
                    foreach (var categoryId in searchProduct.CategoryIds)
                    {
                        // Category ids not in parameter.Categories are dropped; the rest go into
                        // result.CategoryIds, a HashSet, so repeats across products collapse.
                        if (!parameter.Categories.TryGetValue(categoryId, out var category))
                        {
                            continue;
                        }

                        categories.Add(category);
                        result.CategoryIds.Add(categoryId);
                    }

                    // A product whose categories are all unknown yields no URL.
                    if (!categories.Any())
                    {
                        continue;
                    }

                    // When ExcludeProductPagesFromSearchEngines is set, no database lookup is made
                    // and product stays null, so every product is skipped here after its
                    // categories were already recorded. Otherwise the first untracked Product
                    // whose ErpNumber matches is used, and a hit with no matching row is skipped.
                    Product product = excludeFromSe ? null : unitOfWork.GetRepository<Product>().GetTableAsNoTracking().FirstOrDefault(p => p.ErpNumber == searchProduct.ERPNumber);

                    if (product == null)
                    {
                        continue;
                    }

                    // Canonical mode adds one entry per product however many categories it has;
                    // the first category is passed to GenerateLanguageLinks, which does not use it
                    // in this mode.
                    if (useCanonicalLinks)
                    {
                        var firstCategory = categories.First();
                        var productUrl = this.catalogPathBuilder.MakeCanonicalProductUrlPath(product);
                        var productUri = new Uri(parameter.BaseUri, productUrl);
                        result.SitemapUrls.Add(new SitemapUrl
                        {
                            Location        = productUri.AbsoluteUri,
                            ChangeFrequency = parameter.ProductUrlOptions.ChangeFrequency,
                            LastModified    = parameter.ProductUrlOptions.FormatSitemapDate(searchProduct.ModifiedOn),
                            Priority        = parameter.ProductUrlOptions.Priority(0.5),
                            LanguageLinks   = this.GenerateLanguageLinks(product, firstCategory, useCanonicalLinks, parameter, result),
                        });
                    }
                    else
                    {
                        // Non-canonical mode adds one entry per category, so a product in three
                        // known categories yields three URLs, each with its own category path and
                        // language links.
                        foreach (var category in categories)
                        {
                            var productUrl = this.catalogPathBuilder.MakeCatalogUrlPath(category, product, parameter.Microsite);
                            var productUri = new Uri(parameter.BaseUri, productUrl);
                            result.SitemapUrls.Add(new SitemapUrl
                            {
                                Location        = productUri.AbsoluteUri,
                                ChangeFrequency = parameter.ProductUrlOptions.ChangeFrequency,
                                LastModified    = parameter.ProductUrlOptions.FormatSitemapDate(searchProduct.ModifiedOn),
                                Priority        = parameter.ProductUrlOptions.Priority(0.65),
                                LanguageLinks   = this.GenerateLanguageLinks(product, category, useCanonicalLinks, parameter, result),
                            });
                        }
                    }
                }

                page++;
            }

            return result;
        }

        private List<SitemapLink> GenerateLanguageLinks(Product product, Category category, bool useCanonicalLinks, BuildSitemapParameter parameter, BuildSitemapResult result)
        {
            // Fewer than two live languages yields an empty list.
            if (result.LiveSiteLanguages.Count <= 1)
            {
                return new List<SitemapLink>();
            }

            // The default path comes from the same builder as the entry's Location path, chosen by
            // useCanonicalLinks. Each language's path is then passed to AppendLanguageCodeIfNeeded
            // alongside it and the default language id.
            string defaultPath = useCanonicalLinks
                ? this.catalogPathBuilder.MakeCanonicalProductUrlPath(product)
                : this.catalogPathBuilder.MakeCatalogUrlPath(category, product, parameter.Microsite);

            return result.LiveSiteLanguages.Select(websiteLanguage =>
            {
                var trimmedPath = useCanonicalLinks
                    ? this.catalogPathBuilder.MakeCanonicalProductUrlPath(product, websiteLanguage.Language)
                    : this.catalogPathBuilder.MakeCatalogUrlPath(category, product, parameter.Microsite, websiteLanguage.Language);
                var url = new Uri(parameter.BaseUri, UrlUtilities.AppendLanguageCodeIfNeeded(trimmedPath, defaultPath, websiteLanguage.Language, result.DefaultLanguage.Id));
                return new SitemapLink
                {
                    HrefLang = websiteLanguage.Language.LanguageCode,
                    Href     = url.AbsoluteUri,
                };
            }).ToList();
        }
    }
}
