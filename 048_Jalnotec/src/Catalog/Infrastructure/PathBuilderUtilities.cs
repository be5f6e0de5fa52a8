/*
 * Builds the catalog and product root path segments used in URLs, choosing per language between a
 * translated setting and the configured setting. Each instance takes one unit of work at
 * construction and keeps per-language results in two dictionaries, so repeated calls on the same
 * instance skip the lookup. The shared cache with a five-minute lifetime is used only for the list
 * of all product root translations. Root paths are resolved in a fixed order: instance dictionary,
 * blank setting, language translation, then the setting itself, with one leading slash stripped.
 */
namespace Jalnotec.Catalog.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;


    public class PathBuilderUtilities : IPathBuilderUtilities, IDependency
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly ICacheManager cacheManager;
        private readonly CatalogUrlSettings catalogUrlSettings;
        /// <summary>
        /// Keyed by language id and read before anything else in GetCatalogRootPath. It is filled
        /// only when a language id is known.
        /// </summary>
        private readonly Dictionary<Guid, string> catalogRootPaths;
        private readonly Dictionary<Guid, string> productRootPaths;
        /// <summary>
        /// Null means not yet computed; an empty string is a cached result meaning no microsite.
        /// </summary>
        private string microsite;

        public PathBuilderUtilities(IUnitOfWorkFactory unitOfWorkFactory, CatalogUrlSettings catalogUrlSettings)
        {
            this.catalogUrlSettings = catalogUrlSettings;
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.cacheManager = DependencyLocator.Current.GetInstance<ICacheManager>();
            this.catalogRootPaths = new Dictionary<Guid, string>();
            this.productRootPaths = new Dictionary<Guid, string>();
        }

        public string GetMicrosite()
        {
            if (this.microsite != null)
            {
                return this.microsite;
            }

            var httpContext = HttpContextProvider.Current.HttpContext;
            var url = httpContext?.Request.ActualUrl().PathAndQuery.ToLower() ?? string.Empty;

            // The path is lowercased first, so "/Admin/..." also counts; admin requests never get
            // a microsite.
            var isAdminRequest = url.StartsWith("/admin") || url.StartsWith("/api/v1/admin/");

            // If SiteContext gives null, the field stays null and the next call computes it again.
            this.microsite = isAdminRequest ? string.Empty : SiteContext.Current.Microsite;

            return this.microsite;
        }

        /// <summary>
        /// Example: setting "/catalog" and a translation "/katalog" for language L give "katalog"
        /// for L and store it there. A language with no translation gets "catalog".
        /// </summary>
        public string GetCatalogRootPath(Language language = null)
        {
            var languageId = language?.Id ?? SiteContext.Current.LanguageDto?.Id;
            if (languageId.HasValue && this.catalogRootPaths.TryGetValue(languageId.Value, out var cachedPath))
            {
                return cachedPath;
            }

            // A blank setting wins over any translation, so the root is empty for every language.
            if (this.catalogUrlSettings.CatalogRootPath.IsBlank())
            {
                if (languageId.HasValue)
                {
                    this.catalogRootPaths[languageId.Value] = string.Empty;
                }

                return string.Empty;
            }

            // Passes the original language argument, so the translation lookup falls back to the
            // site language just as languageId did.
            var translatedPath = this.GetTranslationForSetting("Catalog_UrlRoot", language);
            if (!translatedPath.IsBlank())
            {
                translatedPath = this.RemoveLeadingSlash(translatedPath);
                if (languageId.HasValue)
                {
                    this.catalogRootPaths[languageId.Value] = translatedPath;
                }

                return translatedPath;
            }

            // Without a language id nothing is stored, so each such call repeats the translation
            // lookup.
            if (languageId.HasValue)
            {
                this.catalogRootPaths[languageId.Value] = this.RemoveLeadingSlash(this.catalogUrlSettings.CatalogRootPath);
            }

            return this.RemoveLeadingSlash(this.catalogUrlSettings.CatalogRootPath);
        }

        /// <summary>
        /// Follows the same resolution order as GetCatalogRootPath, using ProductRootPath, the
        /// Product_UrlRoot keyword and productRootPaths.
        /// </summary>
        public string GetProductRootPath(ILanguage language = null)
        {
            var languageId = language?.Id ?? SiteContext.Current.LanguageDto?.Id;
            if (languageId.HasValue && this.productRootPaths.TryGetValue(languageId.Value, out var cachedPath))
            {
                return cachedPath;
            }

            if (this.catalogUrlSettings.ProductRootPath.IsBlank())
            {
                if (languageId.HasValue)
                {
                    this.productRootPaths[languageId.Value] = string.Empty;
                }

                return string.Empty;
            }

            var translatedPath = this.GetTranslationForSetting("Product_UrlRoot", language);
            if (!translatedPath.IsBlank())
            {
                translatedPath = this.RemoveLeadingSlash(translatedPath);
                if (languageId.HasValue)
                {
                    this.productRootPaths[languageId.Value] = translatedPath;
                }

                return translatedPath;
            }

            if (languageId.HasValue)
            {
                this.productRootPaths[languageId.Value] = this.RemoveLeadingSlash(this.catalogUrlSettings.ProductRootPath);
            }

            return this.RemoveLeadingSlash(this.catalogUrlSettings.ProductRootPath);
        }

        /// <summary>
        /// Lists every accepted product root: the configured setting followed by its non-empty
        /// translations in all languages, each without its leading slash. Duplicates are kept.
        /// </summary>
        public IEnumerable<string> GetValidProductUrlRoots()
        {
            var productUrlRoots = new List<string>
                {
                    this.catalogUrlSettings.ProductRootPath,
                };
            productUrlRoots.AddRange(this.GetAllTranslationsForSetting("Product_UrlRoot"));
            return productUrlRoots.Select(i => this.RemoveLeadingSlash(i)).ToList();
        }

        /// <summary>
        /// Strips a single slash only, so "//p" becomes "/p".
        /// </summary>
        private string RemoveLeadingSlash(string path)
        {
            if (path.StartsWith("/"))
            {
                path = path.Substring(1);
            }

            return path;
        }

        private IEnumerable<string> GetAllTranslationsForSetting(string keyword)
        {
            var source = TranslationDictionarySource.Setting.ToString();
            var cacheKey = "TranslationsFor-" + keyword;

            // The key names only the keyword because the list covers all languages. A five-minute
            // lifetime is passed with the loader.
            return cacheManager.Get<IList<string>>(
                cacheKey,
                () => this.unitOfWork.GetRepository<TranslationDictionary>().GetTable().Where(
                    td => td.Keyword == keyword && td.Source == source && td.Translation != null && td.Translation != string.Empty).Select(td => td.Translation).ToList(),
                TimeSpan.FromMinutes(5));
        }

        private string GetTranslationForSetting(string keyword, ILanguage language = null)
        {
            var repository = this.unitOfWork.GetTypedRepository<ITranslationDictionaryRepository>();
            // With neither an argument nor a site language, Guid.Empty is passed as the language
            // id.
            var languageId = language?.Id ?? SiteContext.Current.LanguageDto?.Id ?? Guid.Empty;

            return repository.GetCachedByKeyword(languageId, TranslationDictionarySource.Setting, keyword);
        }
    }
}
