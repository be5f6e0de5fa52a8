/*
 * Adds a sitemap entry for each catalog category that has a product in the search results, either
 * directly or through any subcategory. Nothing is added when category URLs are overridden or the
 * storefront needs sign-in to browse. It reads result.CategoryIds, which GetProductUrls fills from
 * product search hits; that pipe carries Order 200, below this one's 300. Each entry's location
 * comes from the catalog path builder resolved against the base URI. Its priority comes from the
 * path's slash count, and its language links come from GenerateLanguageLinks.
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
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
    using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Parameters;
    using Jalnotec.Public.Integration.Plugins.Postprocessor.Pipelines.Results;
    using Jalnotec.WebFramework.Content.Services;

    [DependencyName("Pre Generation | 300")]
    public class GetCategoryUrls : IPipe<BuildSitemapParameter, BuildSitemapResult>
    {
        private readonly ICatalogPathBuilder catalogPathBuilder;

        public GetCategoryUrls(ICatalogPathBuilder catalogPathBuilder)
        {
            this.catalogPathBuilder = catalogPathBuilder;
        }

        public int Order => 300;

        public BuildSitemapResult Execute(IUnitOfWork unitOfWork, BuildSitemapParameter parameter, BuildSitemapResult result)
        {
            if (parameter.OverrideCategoryUrls || SettingsGroupProvider.Current.Get<SecuritySettings>(parameter.Website.Id).StorefrontAccess == StorefrontAccess.SignInRequiredToBrowse)
            {
                return result;
            }

            // A category qualifies if its own id or any descendant's id is in result.CategoryIds;
            // if that set is empty, no category is listed.
            var categoryIdsWithProduct = this.RetrieveCategoryIdsWithProducts(parameter.Categories.Values, result.CategoryIds);

            foreach (var categoryId in categoryIdsWithProduct)
            {
                // Ids that are not keys of parameter.Categories are skipped.
                if (!parameter.Categories.TryGetValue(categoryId, out var category))
                {
                    continue;
                }

                var relativeUrl = this.catalogPathBuilder.MakeCatalogUrlPath(category, string.Empty, parameter.Microsite);
                // Depth is the count of '/' in the relative path, so a path with three slashes
                // passes 3 to Priority.
                var categoryDepth = relativeUrl.Count(c => c == '/');
                var url = new Uri(parameter.BaseUri, relativeUrl);
                result.SitemapUrls.Add(new SitemapUrl
                {
                    Location        = url.AbsoluteUri,
                    ChangeFrequency = parameter.CategoryUrlOptions.ChangeFrequency,
                    LastModified    = parameter.CategoryUrlOptions.FormatSitemapDate(category.ModifiedOn),
                    Priority        = parameter.CategoryUrlOptions.Priority(categoryDepth),
                    LanguageLinks   = this.GenerateLanguageLinks(category, parameter, result),
                });
            }

            return result;
        }

        private List<Guid> RetrieveCategoryIdsWithProducts(ICollection<Category> categories, HashSet<Guid> searchResultCategoryIds)
        {
            // Every category in the dictionary is tested on its own, not only roots, so a parent
            // and its child both qualify when the child's products match.
            return categories.Where(category => this.ContainsCategory(category, searchResultCategoryIds, 1)).Select(category => category.Id).ToList();
        }

        private bool ContainsCategory(Category category, HashSet<Guid> searchResultCategoryIds, int level)
        {
            // The first call uses level 1 and each recursion goes one higher, so categories down
            // to the 100th level are checked and the call at level 101 returns false; this also
            // ends recursion if subcategories form a cycle.
            if (level > 100)
            {
                return false;
            }

            level++;

            return searchResultCategoryIds.Contains(category.Id) || category.SubCategories.Any(x => this.ContainsCategory(x, searchResultCategoryIds, level));
        }

        protected List<SitemapLink> GenerateLanguageLinks(Category category, BuildSitemapParameter parameter, BuildSitemapResult result)
        {
            // With no live languages the list is empty; a single live language still yields one
            // link.
            if (result.LiveSiteLanguages.Count <= 0)
            {
                return new List<SitemapLink>();
            }

            // The language-less path is built once, then passed with each language's path and the
            // default language id to AppendLanguageCodeIfNeeded, whose returned path is resolved
            // against BaseUri.
            var defaultPath = this.catalogPathBuilder.MakeCatalogUrlPath(category, string.Empty, parameter.Microsite);
            return result.LiveSiteLanguages.Select(websiteLanguage =>
            {
                var trimmedPath = this.catalogPathBuilder.MakeCatalogUrlPath(category, string.Empty, parameter.Microsite, websiteLanguage.Language);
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
