/*
 * Resolves the product search path segment for a language and lists all accepted search paths. It
 * keeps one dictionary entry per language id, then falls back to the configured ProductSearchPath
 * setting and its Product_SearchPath translations. One unit of work is taken at construction and
 * reused by every lookup. The list of all translations goes through the shared cache manager with
 * a five-minute lifetime.
 */
namespace Jalnotec.Catalog.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;

    public sealed class SearchPathBuilder : ISearchPathBuilder, IDependency, IExtension
    {
        private readonly IUnitOfWork unitOfWork;
        /// <summary>
        /// Holds per-instance results by language id; an empty string records a blank setting.
        /// </summary>
        private readonly Dictionary<Guid, string> productSearchPaths;
        private readonly CatalogUrlSettings catalogUrlSettings;
        private readonly ICacheManager cacheManager;

        public SearchPathBuilder(IUnitOfWorkFactory unitOfWorkFactory, CatalogUrlSettings catalogUrlSettings, ICacheManager cacheManager)
        {
            this.catalogUrlSettings = catalogUrlSettings;
            this.cacheManager = cacheManager;
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.productSearchPaths = new Dictionary<Guid, string>();
        }

        /// <summary>
        /// The configured path comes first, then every non-empty translation in any language, all
        /// slash-stripped. Entries are not deduplicated.
        /// </summary>
        public IEnumerable<string> GetValidSearchPaths()
        {
            var productUrlRoots = new List<string>
                {
                    this.catalogUrlSettings.ProductSearchPath,
                };
            productUrlRoots.AddRange(this.GetAllTranslationsForSetting("Product_SearchPath"));
            return productUrlRoots.Select(this.RemoveLeadingSlash).ToList();
        }

        /// <summary>
        /// The order is cached value, blank setting (empty for all languages), translation for the
        /// language, then the configured setting. Example: setting "/search" with no translation
        /// yields "search".
        /// </summary>
        public string GetSearchPath(Language language = null)
        {
            var languageId = language?.Id ?? SiteContext.Current.LanguageDto?.Id;
            if (languageId.HasValue && this.productSearchPaths.TryGetValue(languageId.Value, out var cachedPath))
            {
                return cachedPath;
            }

            if (this.catalogUrlSettings.ProductSearchPath.IsBlank())
            {
                if (languageId.HasValue)
                {
                    this.productSearchPaths[languageId.Value] = string.Empty;
                }

                return string.Empty;
            }

            // The original argument is passed, so the translation uses the site language when none
            // is given.
            var translatedPath = this.GetTranslationForSetting("Product_SearchPath", language);
            if (!translatedPath.IsBlank())
            {
                translatedPath = this.RemoveLeadingSlash(translatedPath);
                if (languageId.HasValue)
                {
                    this.productSearchPaths[languageId.Value] = translatedPath;
                }

                return translatedPath;
            }

            // Stored only when a language id exists; otherwise the lookup repeats on every call.
            if (languageId.HasValue)
            {
                this.productSearchPaths[languageId.Value] = this.RemoveLeadingSlash(this.catalogUrlSettings.ProductSearchPath);
            }

            return this.RemoveLeadingSlash(this.catalogUrlSettings.ProductSearchPath);
        }

        private string GetTranslationForSetting(string keyword, ILanguage language = null)
        {
            var repository = this.unitOfWork.GetTypedRepository<ITranslationDictionaryRepository>();

            // Looks up the Setting-sourced translation for the keyword in the given language, or
            // in the site's current language when none is passed.
            return repository.GetCachedByKeyword(language?.Id ?? SiteContext.Current.LanguageDto.Id, TranslationDictionarySource.Setting, keyword);
        }

        private string RemoveLeadingSlash(string path)
        {
            // Removes only one leading slash.
            if (path.StartsWith("/"))
            {
                path = path.Substring(1);
            }

            return path;
        }

        private IEnumerable<string> GetAllTranslationsForSetting(string keyword)
        {
            var source = TranslationDictionarySource.Setting.ToString();
            // The key holds only the keyword because the list spans all languages.
            var cacheKey = $"TranslationsFor-{keyword}";

            return cacheManager.Get<IList<string>>(
                cacheKey,
                () => this.unitOfWork.GetRepository<TranslationDictionary>().GetTable().Where(
                    td => td.Keyword == keyword && td.Source == source && td.Translation != null && td.Translation != string.Empty).Select(td => td.Translation).ToList(),
                TimeSpan.FromMinutes(5));
        }
    }
}
