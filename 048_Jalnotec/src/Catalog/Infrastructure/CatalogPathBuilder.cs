/*
 * Builds site-relative URL paths for categories, products and brands, and examines incoming paths
 * to strip or recognise their microsite and root prefixes. Built paths take the shape "/" +
 * optional microsite + "/" + optional root + "/" + segments. The microsite and roots come from
 * IPathBuilderUtilities, catalogUrlSettings and per-language translation dictionary entries.
 * Category paths come from a recursive SQL walk up the Category parent chain that joins translated
 * url segments, cached for five minutes per category and language. Product and brand segments are
 * translated through entityTranslationService, and the brand root for each language is memoized in
 * an instance dictionary.
 */
#nullable enable
namespace Jalnotec.Catalog.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;

    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.SystemSettings;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.EnumTypes;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;

    public sealed class CatalogPathBuilder : ICatalogPathBuilder, IDependency, IExtension
    {
        private readonly IEntityTranslationService entityTranslationService;
        private readonly CatalogUrlSettings catalogUrlSettings;
        private readonly IPathBuilderUtilities pathBuilderUtilities;
        private readonly IUnitOfWork unitOfWork;
        private readonly ICacheManager cacheManager;

        /// <summary>
        /// Memo of resolved brand roots keyed by language id, filled by GetBrandRootPath. Entries
        /// are only added, so this instance keeps serving a root after it is first resolved.
        /// Nothing is stored when no language id is known.
        /// </summary>
        private readonly Dictionary<Guid, string> brandRootPaths;

        public CatalogPathBuilder(IUnitOfWorkFactory unitOfWorkFactory, IEntityTranslationService entityTranslationService, CatalogUrlSettings catalogUrlSettings, IPathBuilderUtilities pathBuilderUtilities)
        {
            this.entityTranslationService = entityTranslationService;
            this.catalogUrlSettings = catalogUrlSettings;
            this.pathBuilderUtilities = pathBuilderUtilities;
            // One unit of work is taken here and reused by every query in this instance.
            this.unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.cacheManager = DependencyLocator.Current.GetInstance<ICacheManager>();

            brandRootPaths = new Dictionary<Guid, string>();
        }

        public string MakeCatalogUrlPath(ICategory category, Language? language = null)
        {
            // The cast selects the Product overload explicitly, so the path ends at the category.
            return MakeCatalogUrlPath(category, (Product?)null, language);
        }

        public string MakeCatalogUrlPath(ICategory category, Product? product, Language? language = null)
        {
            var microsite = pathBuilderUtilities.GetMicrosite();
            return MakeCatalogUrlPath(category, product, microsite, language);
        }

        public string MakeCatalogUrlPath(string catalogPath, Language? language = null)
        {
            var microsite = pathBuilderUtilities.GetMicrosite();
            return MakeCatalogUrlPath(microsite, catalogPath, language);
        }

        public string MakeCatalogUrlPath(ICategory category, string? productUrlSegment, string? micrositeOverride, Language? language = null)
        {
            // Takes the first product whose UrlSegment equals the given text. When none matches,
            // product is null and the resulting path stops at the category.
            var product = unitOfWork.GetRepository<Product>().GetTableAsNoTracking().FirstOrDefault(o => o.UrlSegment == productUrlSegment);
            return MakeCatalogUrlPath(category, product, micrositeOverride, language);
        }

        public string MakeCatalogUrlPath(ICategory category, Product? product, string? micrositeOverride, Language? language = null)
        {
            // Without a product the path is the category chain alone. With one, the translated
            // product segment is appended after the category chain.
            var catalogPath = product == null
                ? GetUrlSegmentSequence(category, language)
                : GetUrlSegmentSequence(category, product, language);

            return MakeCatalogUrlPath(micrositeOverride, catalogPath, language);
        }

        /// <summary>
        /// Joins the microsite, catalog root and catalog path. For example, microsite "b2b", root
        /// "catalog" and path "tools/drills" give "/b2b/catalog/tools/drills". With both blank the
        /// result is "/tools/drills".
        /// </summary>
        private string MakeCatalogUrlPath(string? microsite, string? catalogPath, Language? language = null)
        {
            var catalogRootPath = pathBuilderUtilities.GetCatalogRootPath(language);
            return (microsite.IsBlank() ? "/" : "/" + microsite + "/")
                + (catalogRootPath.IsBlank() ? string.Empty : catalogRootPath + "/")
                + catalogPath;
        }

        public string MakeCanonicalProductUrlPath(string productUrlSegment, Language? language = null)
        {
            // A segment that matches no product is used as it is.
            var product = unitOfWork.GetRepository<Product>().GetTable().FirstOrDefault(p => p.UrlSegment == productUrlSegment);
            // When a product matches, the raw segment is replaced by the product's segment
            // translated into the requested language.
            return product == null
                ? MakeProductUrlPath(pathBuilderUtilities.GetMicrosite(), productUrlSegment, language)
                : MakeCanonicalProductUrlPath(product, pathBuilderUtilities.GetMicrosite(), language);
        }

        public string MakeCanonicalProductUrlPath(Product product, Language? language = null)
        {
            return MakeCanonicalProductUrlPath(product, pathBuilderUtilities.GetMicrosite(), language);
        }

        public string MakeCanonicalProductUrlPath(Product product, string? micrositeOverride, Language? language = null)
        {
            return MakeProductUrlPath(micrositeOverride, this.TranslateProductUrlSegment(product, language), language);
        }

        /// <summary>
        /// Same layout as the catalog variant but with the product root. For example, no microsite,
        /// root "product" and segment "drill-x" give "/product/drill-x".
        /// </summary>
        private string MakeProductUrlPath(string? microsite, string? urlSegment, Language? language)
        {
            return (microsite.IsBlank() ? "/" : "/" + microsite + "/")
                + (pathBuilderUtilities.GetProductRootPath(language).IsBlank() ? string.Empty : pathBuilderUtilities.GetProductRootPath(language) + "/")
                + urlSegment;
        }

        /// <summary>
        /// The segment is expected to be translated already. Only the language comes from
        /// siteContext, while the microsite still comes from pathBuilderUtilities.
        /// </summary>
        public string MakeCanonicalProductUrlPath(string translatedUrlSegment, ISiteContext siteContext)
        {
            var microsite = pathBuilderUtilities.GetMicrosite();
            return (microsite.IsBlank() ? "/" : "/" + microsite + "/")
                + (pathBuilderUtilities.GetProductRootPath(siteContext.LanguageDto).IsBlank() ? string.Empty : pathBuilderUtilities.GetProductRootPath(siteContext.LanguageDto) + "/")
                + translatedUrlSegment;
        }

        /// <summary>
        /// Strips prefixes in a fixed order: one leading slash, the microsite, then at most one
        /// catalog root, one product root and one brand root. Matching ignores case and needs a
        /// trailing "/". For example, "/b2b/Catalog/tools/drills" with microsite "b2b" and root
        /// "catalog" becomes "tools/drills". A bare "catalog" is not stripped. The result never
        /// starts with the slash that was removed.
        /// </summary>
        public string RemoveUrlPathPrefixes(string path, Language? language = null)
        {
            if (path.StartsWith("/"))
            {
                path = path[1..];
            }

            if (!pathBuilderUtilities.GetMicrosite().IsBlank() && path.StartsWithIgnoreCase(pathBuilderUtilities.GetMicrosite() + "/"))
            {
                path = path[(pathBuilderUtilities.GetMicrosite().Length + 1)..];
            }

            // The check uses the root for the given language, but any language's root is then
            // accepted, so a path in another language is still stripped.
            if (!pathBuilderUtilities.GetCatalogRootPath(language).IsBlank())
            {
                var catalogUrlRoots = GetValidCatalogUrlRoots();

                // Roots are tried in list order and only the first match is removed.
                foreach (var root in catalogUrlRoots)
                {
                    if (path.StartsWithIgnoreCase(root + "/"))
                    {
                        path = path[(root.Length + 1)..];
                        break;
                    }
                }
            }

            if (!pathBuilderUtilities.GetProductRootPath(language).IsBlank())
            {
                var productUrlRoots = pathBuilderUtilities.GetValidProductUrlRoots();

                foreach (var root in productUrlRoots)
                {
                    if (path.StartsWithIgnoreCase(root + "/"))
                    {
                        path = path[(root.Length + 1)..];
                        break;
                    }
                }
            }

            if (!this.GetBrandRootPath(language).IsBlank())
            {
                var brandUrlRoots = GetValidBrandUrlRoots();

                foreach (var root in brandUrlRoots)
                {
                    if (path.StartsWithIgnoreCase(root + "/"))
                    {
                        path = path[(root.Length + 1)..];
                        break;
                    }
                }
            }

            return path;
        }

        /// <summary>
        /// After the leading slash and microsite are removed, returns true only when the path
        /// begins with some brand root followed by "/". It returns false when the brand root for
        /// this language is blank.
        /// </summary>
        public bool IsBrandPath(string path, Language? language = null)
        {
            if (path.StartsWith("/"))
            {
                path = path[1..];
            }

            if (!pathBuilderUtilities.GetMicrosite().IsBlank() && path.StartsWithIgnoreCase(pathBuilderUtilities.GetMicrosite() + "/"))
            {
                path = path[(pathBuilderUtilities.GetMicrosite().Length + 1)..];
            }

            if (!this.GetBrandRootPath(language).IsBlank())
            {
                var brandUrlRoots = GetValidBrandUrlRoots();

                foreach (var root in brandUrlRoots)
                {
                    if (path.StartsWithIgnoreCase(root + "/"))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public string GetUrlSegmentSequence(ICategory category, ILanguage? language = null)
        {
            // The cache key combines the category id with the requested or current language id, so
            // each language gets its own cached path.
            var key = $"UrlSegmentSequence-{category.Id}-{language?.Id ?? SiteContext.Current.LanguageDto?.Id}";
            return cacheManager.Get(
                key,
                () =>
                    {
                        // The language falls back to the current site language, matching the cache
                        // key.
                        var parameters = new System.Collections.ObjectModel.Collection<System.Data.IDbDataParameter>
                        {
                            new SqlParameter("CategoryId", System.Data.SqlDbType.UniqueIdentifier) { Value = category.Id },
                            new SqlParameter("LanguageId", System.Data.SqlDbType.UniqueIdentifier) { Value = language?.Id ?? SiteContext.Current.LanguageDto?.Id },
                        };

                        // Two dialects of the same query, chosen by
                        // DbConnectionFactory.IsSqlServer. Both start at the category with depth 0
                        // and climb ParentId links, stopping once depth reaches 10. Each level
                        // uses its non-empty translated UrlSegment when one exists, otherwise the
                        // base UrlSegment. Levels are ordered from the top down, and each gets a
                        // "/" prefix unless its ParentId is null. For example, tools (no parent) >
                        // power > drills gives "tools/power/drills".
                        return unitOfWork.DataProvider.SqlExecuteScalar<string>(
                            !DbConnectionFactory.IsSqlServer
                            ? @"WITH RECURSIVE q AS (
                            SELECT c.UrlSegment, c.Id, c.ParentId, 0 AS InverseDepth FROM Category c WHERE c.Id = @CategoryId
                            UNION ALL
                            SELECT c.UrlSegment, c.Id, c.ParentId, q.InverseDepth + 1 FROM Category c INNER JOIN q ON c.Id = q.ParentId AND q.InverseDepth < 10)
                        SELECT string_agg(CASE WHEN q.ParentId IS NOT NULL THEN '/' ELSE '' END || COALESCE(NULLIF(tp.TranslatedValue, ''), q.UrlSegment), '' ORDER BY q.InverseDepth DESC)
                        FROM q LEFT OUTER JOIN TranslationProperty tp ON tp.ParentTable = 'Category' AND tp.ParentId = q.Id AND lower(tp.Name) = 'urlsegment' AND tp.LanguageId = @LanguageId"
                            : @"DECLARE @CategoryPath NVARCHAR(2000)
                        ;WITH q
                        AS (
                            SELECT c.UrlSegment, c.Id, c.ParentId, 0 AS InverseDepth, c.Id AS LeafId
                            FROM    dbo.Category c
			                WHERE	c.Id = @CategoryId

                            UNION ALL

                            SELECT c.UrlSegment, c.Id, c.ParentId, q.InverseDepth + 1 AS InverseDepth, q.LeafId
			                FROM	dbo.Category c
                                    INNER JOIN q ON c.Id = q.ParentId and q.InverseDepth < 10
                        ), tq AS (
                            SELECT  CASE WHEN tp.Id IS NULL THEN q.UrlSegment ELSE tp.TranslatedValue END AS UrlSegment, q.Id, q.ParentId, q.InverseDepth, q.LeafId
                            FROM    q
                                    LEFT OUTER JOIN dbo.TranslationProperty tp ON tp.ParentTable = 'Category' AND tp.ParentId = q.Id AND tp.Name = 'urlSegment' AND tp.LanguageId = @LanguageId AND tp.TranslatedValue IS NOT NULL AND tp.TranslatedValue <> ''
                        )
                        SELECT @CategoryPath = (
			                SELECT	CASE WHEN tq.ParentId IS NOT NULL THEN '/' + tq.UrlSegment ELSE tq.UrlSegment END
			                FROM	tq
			                WHERE	tq.LeafId = c.Id
                            ORDER BY tq.InverseDepth DESC
			                FOR XML PATH('')
		                )
                        FROM Category c
                        WHERE c.Id = @CategoryId

                        SELECT @CategoryPath AS CategoryPath",
                            parameters,
                            90);
                    },
                TimeSpan.FromMinutes(5));
        }

        /// <summary>
        /// The product must not be null despite the nullable signature, because it is translated
        /// first. For example, category path "tools/drills" and product segment "drill-x" give
        /// "tools/drills/drill-x". Without a category only "drill-x" is returned.
        /// </summary>
        public string GetUrlSegmentSequence(ICategory? category, Product? product, Language? language = null)
        {
            var translatedProductUrlSegment = TranslateProductUrlSegment(product!, language);
            if (category != null)
            {
                translatedProductUrlSegment = GetUrlSegmentSequence(category, language) + "/" + translatedProductUrlSegment;
            }

            return translatedProductUrlSegment;
        }

        /// <summary>
        /// Resolves the brand root in order: the memoized value, then empty when the configured
        /// BrandRootPath is blank, then the "Brand_UrlRoot" translation for the language, then the
        /// configured path. A leading slash is removed from the result. A translation is only
        /// consulted when a base path is configured.
        /// </summary>
        public string GetBrandRootPath(Language? language = null)
        {
            var languageId = language?.Id ?? SiteContext.Current.LanguageDto?.Id;

            if ((languageId is not null) && brandRootPaths.TryGetValue(languageId.Value, out var foundRootPath))
            {
                return foundRootPath;
            }

            if (catalogUrlSettings.BrandRootPath.IsBlank())
            {
                if (languageId is not null)
                {
                    brandRootPaths[languageId.Value] = string.Empty;
                }

                return string.Empty;
            }

            var translation = this.GetTranslationForSetting("Brand_UrlRoot", language);
            if (!translation.IsBlank())
            {
                translation = this.RemoveLeadingSlash(translation!);
                if (languageId is not null)
                {
                    brandRootPaths[languageId.Value] = translation;
                }

                return translation;
            }

            if (languageId is not null)
            {
                brandRootPaths[languageId.Value] = this.RemoveLeadingSlash(catalogUrlSettings.BrandRootPath);
            }

            return this.RemoveLeadingSlash(catalogUrlSettings.BrandRootPath);
        }

        /// <summary>
        /// The ??= only replaces a null microsite, so passing an empty string suppresses the
        /// microsite. For example, no microsite, brand root "brands" and segment "acme" give
        /// "/brands/acme". A blank segment gives "/brands".
        /// </summary>
        public string MakeBrandDetailUrlPath(string? brandUrlSegment, Language? language = null, string? micrositeOverride = null)
        {
            micrositeOverride ??= pathBuilderUtilities.GetMicrosite();

            var micrositeUrl = micrositeOverride.IsBlank() ? "/" : "/" + micrositeOverride + "/";
            var brandSegment = brandUrlSegment.IsBlank() ? string.Empty : "/" + brandUrlSegment;
            return micrositeUrl + this.GetBrandRootPath(language) + brandSegment;
        }

        public string MakeBrandDetailUrlPath(Brand? brand, Language? language = null, string? micrositeOverride = null)
        {
            // The cast lets the Language argument and the site context's language DTO share the
            // ILanguage type for the fallback.
            var languageDto = (ILanguage?)language ?? SiteContext.Current.LanguageDto;
            var brandUrlSegment = brand == null ? null : entityTranslationService.TranslateProperty(brand, o => o.UrlSegment, languageDto);
            micrositeOverride ??= pathBuilderUtilities.GetMicrosite();
            var micrositeUrl = micrositeOverride.IsBlank() ? "/" : "/" + micrositeOverride + "/";

            // A null brand yields the brand root page alone.
            return brand == null
                ? micrositeUrl + this.GetBrandRootPath(language)
                : micrositeUrl + this.GetBrandRootPath(language) + "/" + brandUrlSegment;
        }

        /// <summary>
        /// Translates the brand and product line segments into the requested or current language,
        /// then builds the path from those strings.
        /// </summary>
        public string MakeBrandCatalogUrlPath(Brand? brand, ProductLine? productLine = null, ICategory? category = null, Product? product = null, Language? language = null, string? micrositeOverride = null)
        {
            var languageDto = (ILanguage?)language ?? SiteContext.Current.LanguageDto;
            var brandUrlSegment = brand == null ? null : entityTranslationService.TranslateProperty(brand, o => o.UrlSegment, languageDto);
            var productLineUrlSegment = productLine == null ? null : entityTranslationService.TranslateProperty(productLine, o => o.UrlSegment, languageDto);

            return this.MakeBrandCatalogUrlPath(brandUrlSegment, productLineUrlSegment, category, product, language, micrositeOverride);
        }

        /// <summary>
        /// Starts from the brand detail path and chooses one of three tails. With a product line
        /// the path is brand/line, plus the product. With no category it is brand/&lt;catalog
        /// root&gt;/All, plus the product. Otherwise the full catalog path of the category, plus
        /// the product, is appended.
        /// </summary>
        public string MakeBrandCatalogUrlPath(string? brandUrlSegment, string? productLineUrlSegment = null, ICategory? category = null, Product? product = null, Language? language = null, string? micrositeOverride = null)
        {
            var productDetailUrl = this.MakeBrandDetailUrlPath(brandUrlSegment, language, micrositeOverride);

            if (!productLineUrlSegment.IsBlank())
            {
                return product == null
                    ? productDetailUrl + "/" + productLineUrlSegment
                    : $"{productDetailUrl}/{productLineUrlSegment}/{this.TranslateProductUrlSegment(product, language)}";
            }

            if (category == null)
            {
                // The catalog root here is taken with a null language, not the language argument.
                // For example, "/brands/acme" with root "catalog" and product "drill-x" gives
                // "/brands/acme/catalog/All/drill-x".
                var catalogRootPath = pathBuilderUtilities.GetCatalogRootPath((Language?)null);
                if (!string.IsNullOrEmpty(catalogRootPath))
                {
                    catalogRootPath += "/";
                }

                return product == null
                    ? productDetailUrl + "/" + catalogRootPath + "All"
                    : $"{productDetailUrl}/{catalogRootPath}All/{this.TranslateProductUrlSegment(product, language)}";
            }

            // The microsite argument is null, so only the brand part carries it. The product is
            // found again by its untranslated UrlSegment, and the catalog path starts with its own
            // "/".
            var catalogUrl = this.MakeCatalogUrlPath(category, product?.UrlSegment, null, language);
            return productDetailUrl + catalogUrl;
        }

        public IEnumerable<string> GetValidCatalogUrlRoots()
        {
            // put the default language first for cases where we don't have a language and need to make a path for all languages
            return GetValidCatalogUrlRootsExtended().Select(o => o.Translation);
        }

        /// <summary>
        /// The configured CatalogRootPath comes first, tagged with the default language and flagged
        /// true. It is followed by every non-empty "Catalog_UrlRoot" translation. Leading slashes
        /// are removed from all entries, and duplicates are kept.
        /// </summary>
        public IEnumerable<UriTranslationDto> GetValidCatalogUrlRootsExtended()
        {
            var uriTranslations = new List<UriTranslationDto>
            {
                new(catalogUrlSettings.CatalogRootPath, GetDefaultLanguage(), true)
            };

            uriTranslations.AddRange(GetAllTranslationsForSetting("Catalog_UrlRoot"));

            uriTranslations.ForEach(o => o.Translation = this.RemoveLeadingSlash(o.Translation));

            return uriTranslations;
        }

        public IEnumerable<string> GetValidBrandUrlRoots()
        {
            return GetValidBrandUrlRootsExtended().Select(o => o.Translation);
        }

        /// <summary>
        /// Built the same way as the catalog roots, using BrandRootPath and the "Brand_UrlRoot"
        /// translations.
        /// </summary>
        public IEnumerable<UriTranslationDto> GetValidBrandUrlRootsExtended()
        {
            var uriTranslations = new List<UriTranslationDto>
            {
                new(catalogUrlSettings.BrandRootPath, GetDefaultLanguage(), true)
            };

            uriTranslations.AddRange(GetAllTranslationsForSetting("Brand_UrlRoot"));

            uriTranslations.ForEach(o => o.Translation = this.RemoveLeadingSlash(o.Translation));

            return uriTranslations;
        }

        /// <summary>
        /// Uses the cached default language of the current website, returning null when there is
        /// none.
        /// </summary>
        private Guid? GetDefaultLanguage()
        {
            var languageRepository = unitOfWork.GetTypedRepository<ILanguageRepository>();
            var languageDto = languageRepository.GetCachedDefault(SiteContext.Current.WebsiteDto.Id);

            return languageDto?.Id;
        }

        /// <summary>
        /// When no language is given, the product's UrlSegment is translated into the current site
        /// language.
        /// </summary>
        private string TranslateProductUrlSegment(Product product, ILanguage? language = null)
        {
            return entityTranslationService.TranslateProperty(product, p => p.UrlSegment, language ?? SiteContext.Current.LanguageDto);
        }

        /// <summary>
        /// Reads one setting translation for the given or current language from the cached
        /// translation dictionary.
        /// </summary>
        private string? GetTranslationForSetting(string keyword, ILanguage? language = null)
        {
            var languageId = language?.Id ?? SiteContext.Current.LanguageDto?.Id ?? Guid.Empty;
            var translationDictionaryRepository = unitOfWork.GetTypedRepository<ITranslationDictionaryRepository>();
            return translationDictionaryRepository.GetCachedByKeyword(languageId, TranslationDictionarySource.Setting, keyword);
        }

        /// <summary>
        /// Removes only a single slash, so "//x" becomes "/x".
        /// </summary>
        private string RemoveLeadingSlash(string path)
        {
            if (path.StartsWith("/"))
            {
                path = path[1..];
            }

            return path;
        }

        /// <summary>
        /// Collects every non-empty translation of a setting keyword across all languages, cached
        /// for five minutes per keyword. Source is compared against the enum's name as text.
        /// </summary>
        private IEnumerable<UriTranslationDto> GetAllTranslationsForSetting(string keyword)
        {
            var source = TranslationDictionarySource.Setting.ToString();
            var cacheKey = "TranslationsFor-" + keyword;
            return cacheManager.Get<IList<UriTranslationDto>>(
                cacheKey,
                () =>
                    {
                        var tdRepository = unitOfWork.GetRepository<TranslationDictionary>();

                        return tdRepository.GetTable()
                            .Where(
                                td => td.Keyword == keyword 
                                        && td.Source == source 
                                        && td.Translation != null 
                                        && td.Translation != string.Empty)
                            .Select(
                                td => new UriTranslationDto
                                {
                                    Translation = td.Translation!,
                                    LanguageId = td.LanguageId,
                                })
                            .ToList();
                    },
                TimeSpan.FromMinutes(5));
        }
    }
}
