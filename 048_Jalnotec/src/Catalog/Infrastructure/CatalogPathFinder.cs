/*
 * Works out which languages a URL segment belongs to, for a website's catalog, brand and product
 * roots. The three interface methods each forward to one shared lookup with their own keyword,
 * owning table and configured default root, so their results are cached under separate keys. The
 * lookup combines setting translations of the root path with translated UrlSegment properties. It
 * also adds the website's default language when the segment is the untranslated root itself.
 */
namespace Jalnotec.Catalog.Infrastructure
{
    using System;
    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Data.Repositories.Interfaces;
    using System.Linq;
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;

    public sealed class CatalogPathFinder : ICatalogPathFinder, IDependency, IExtension
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;
        private readonly ICacheManager cacheManager;
        private readonly CatalogUrlSettings catalogUrlSettings;

        public CatalogPathFinder(IUnitOfWorkFactory unitOfWorkFactory, ICacheManager cacheManager, CatalogUrlSettings catalogUrlSettings)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.cacheManager = cacheManager;
            this.catalogUrlSettings = catalogUrlSettings;
        }

        /// <summary>
        /// Category segments use the keyword "Catalog" for the root setting but the table
        /// "Category" for per-entity segments.
        /// </summary>
        ISet<Guid> ICatalogPathFinder.GetLanguageIdsForCatalogUrlPath(Guid websiteId, string urlSegment)
        {
            return GetLanguageIdsForPath("Catalog", "Category", websiteId, urlSegment, catalogUrlSettings.CatalogRootPath);
        }

        ISet<Guid> ICatalogPathFinder.GetLanguageIdsForBrandPath(Guid websiteId, string urlSegment)
        {
            return GetLanguageIdsForPath("Brand", "Brand", websiteId, urlSegment, catalogUrlSettings.BrandRootPath);
        }

        ISet<Guid> ICatalogPathFinder.GetLanguageIdsForProductPath(Guid websiteId, string urlSegment)
        {
            return GetLanguageIdsForPath("Product", "Product", websiteId, urlSegment, catalogUrlSettings.ProductRootPath);
        }

        /// <summary>
        /// Reached only when the segment equals the configured default root; it opens its own unit
        /// of work through the factory.
        /// </summary>
        private Guid GetDefaultLanguageId(Guid websiteId)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

            var languageRepository = unitOfWork.GetTypedRepository<ILanguageRepository>();
            return languageRepository.GetCachedDefault(websiteId).Id;
        }

        /// <summary>
        /// Returns a set, so a language matched by both a root translation and an entity segment
        /// appears once. The cache key combines keyword, table, website and path, which keeps the
        /// three kinds of lookup apart.
        /// </summary>
        private HashSet<Guid> GetLanguageIdsForPath(string keyword, string table, Guid websiteId, string path, string defaultPath)
        {
            return this.cacheManager.GetOrAdd(
                $"LanguageIdsFor{keyword}_Table_{table}_Website_{websiteId}_UrlPath_{path}",
                () =>
                {
                    var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

                    // These are languages whose translation of the root setting (for example
                    // Catalog_UrlRoot) equals the segment exactly.
                    var translatedLanguageIdsForCategoriesQuery = unitOfWork
                        .GetRepository<TranslationDictionary>()
                        .GetTableAsNoTracking()
                        .Where(o => o.Keyword == (keyword + "_UrlRoot") && o.Source == "Setting" && o.LanguageId != null && o.Translation == path)
                        .Select(o => o.LanguageId);

                    // Translated category segments count only when they belong to a Category of this
                    // website; other tables are matched by table name.
                    var websiteCategoryIdsQuery = unitOfWork.GetRepository<Category>().GetTableAsNoTracking().Where(o => o.WebsiteId == websiteId).Select(o => o.Id);
                    // LanguageId is cast to Guid? so this query has the same element type as the
                    // dictionary query, which lets the two be united.
                    var languageIdsForCategoriesQuery = unitOfWork.GetRepository<TranslationProperty>().GetTableAsNoTracking()
                        .Where(o => (table != "Category" || websiteCategoryIdsQuery.Contains(o.ParentId)) && o.ParentTable == table && o.Name == "UrlSegment" && o.TranslatedValue == path)
                        .Select(o => (Guid?)o.LanguageId);

                    // Union is applied before AsEnumerable, so both parts are composed into one
                    // query. The null fallback only unwraps the nullable type, since the first
                    // query already excludes null ids.
                    var languageIds = translatedLanguageIdsForCategoriesQuery.Union(languageIdsForCategoriesQuery).AsEnumerable().Select(o => o ?? Guid.Empty);
                    // This is ordinal string equality. With CatalogRootPath "catalog", the segment
                    // "catalog" adds the default language even if no translation matched, while
                    // "Catalog" does not.
                    if (path == defaultPath)
                    {
                        languageIds = languageIds.Append(GetDefaultLanguageId(websiteId));
                    }

                    return languageIds.ToHashSet();
                });
        }
    }
}
