/*
 * Resolves page URLs to content contexts for each website and checks whether a URL is already
 * taken. GenerateUrlDictionaries reads default-variant page rows and their "Url" fields into two
 * maps per website: URL to UrlInfo list, and variant key to UrlInfo list. GetContentContextsByUrl
 * and GetAlternateLanguageUrls read these through CacheManager.Get, which builds them on a miss.
 * RefreshUrlKeyMap rebuilds them and stores them under a freshly reset key. While building, a URL
 * claimed by several variant keys causes the rows of all but the lowest key to be marked deleted
 * in the database. IsUrlInUse and IsUrlInUseByMicrosite skip the cache and query the repositories
 * directly.
 */
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Data.IncludableQueryable;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Models;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Jalnotec.WebFramework.Content.Services
{
    public class UrlService : IUrlService, IDependency, IClassicUrlService
    {
        /// <summary>
        /// Only a base name: the real cache key comes from ContentCacheKeyProvider.BuildKey, so the
        /// key changes after that provider's Reset.
        /// </summary>
        protected const string CacheKey = "CMS_UrlDictionaries";
        protected readonly ICacheManager CacheManager;
        protected readonly IContentItemRepository ContentItemRepository;
        protected readonly IContentContextProvider ContentContextProvider;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        public UrlService(
          IUnitOfWorkFactory unitOfWorkFactory,
          ICacheManager cacheManager,
          IContentContextProvider contentContextProvider,
          IContentCacheKeyProvider contentCacheKeyProvider)
        {
            CacheManager = cacheManager;
            ContentContextProvider = contentContextProvider;
            // One unit of work per service instance; every repository, typed repository and raw
            // SQL call in this class goes through it.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            ContentItemRepository = UnitOfWork.GetTypedRepository<IContentItemRepository>();
            ContentCacheKeyProvider = contentCacheKeyProvider;
        }

        /// <summary>
        /// Returns every cached entry for the URL that is published and not superseded, across all
        /// contexts and variants; an unknown website or URL gives an empty list.
        /// </summary>
        public IList<UrlInfo> GetContentContextsByUrl(Guid websiteId, string url)
        {
            // Stored URLs are passed through CleanUrl in GetUrlsFromContexts, so the lookup key
            // must be cleaned the same way to match.
            url = UrlUtilities.CleanUrl(url);
            List<UrlInfo> urlInfoList = new List<UrlInfo>();
            // On a cache miss the GenerateUrlDictionaries delegate builds the dictionaries, so the
            // first request after a refresh or eviction pays for the database queries.
            UrlDictionaries urlDictionaries = CacheManager.Get(ContentCacheKeyProvider.BuildKey(CacheKey), GenerateUrlDictionaries, new TimeSpan?());
            Dictionary<string, IList<UrlInfo>> urlInfosByUrl;
            IList<UrlInfo> urlInfos;
            if (urlDictionaries.UrlKeyMap.TryGetValue(websiteId, out urlInfosByUrl) && urlInfosByUrl.TryGetValue(url, out urlInfos))
            {
                foreach (UrlInfo urlInfo in urlInfos)
                {
                    // Both maps get a website entry together, and each UrlInfo is added to both
                    // under its variant key, so these indexers find an entry for anything that
                    // came from UrlKeyMap.
                    bool isInvalidated = HasUrlContextBeenInvalidated(urlInfo, urlDictionaries.VariantKeyMap[websiteId]);
                    // Future-dated entries stay in the cache and are filtered here on each call,
                    // so a scheduled URL starts resolving once its PublishOn passes, without a
                    // rebuild.
                    if (urlInfo.PublishOn <= DateTimeProvider.Current.Now && !isInvalidated)
                        urlInfoList.Add(urlInfo);
                }
            }
            return urlInfoList;
        }


        /// <summary>
        /// An entry is superseded when another entry of the same variant with an equal Context has
        /// a later PublishOn that is not after now. Example: A published at T1 and B at T3 for the
        /// same context; at T2 A is still live, after T3 A is dropped.
        /// </summary>
        private bool HasUrlContextBeenInvalidated(UrlInfo currentUrlInfo, Dictionary<int, IList<UrlInfo>> websiteContentKeyMap) => websiteContentKeyMap[currentUrlInfo.VariantKey].Any(o => o.Context.Equals(currentUrlInfo.Context) && o.PublishOn <= DateTimeProvider.Current.Now && o.PublishOn > currentUrlInfo.PublishOn);

        /// <summary>
        /// The new dictionaries are built before the old entry is removed, so an exception while
        /// building leaves the previous cache in place. The entry is removed under the old key, the
        /// provider is reset, and the result is stored under the key built after the reset.
        /// </summary>
        public void RefreshUrlKeyMap()
        {
            UrlDictionaries urlDictionaries = GenerateUrlDictionaries();
            string key = ContentCacheKeyProvider.BuildKey(CacheKey);
            CacheManager.Remove(key);
            ContentCacheKeyProvider.Reset();
            CacheManager.Add(ContentCacheKeyProvider.BuildKey(CacheKey), urlDictionaries);
        }

        private UrlDictionaries GenerateUrlDictionaries()
        {
            IContentItemFieldRepository typedRepository = UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
            UrlDictionaries urlDictionaries = new UrlDictionaries()
            {
                UrlKeyMap = new Dictionary<Guid, Dictionary<string, IList<UrlInfo>>>(),
                VariantKeyMap = new Dictionary<Guid, Dictionary<int, IList<UrlInfo>>>()
            };
            IQueryable<ContentItem> contentItemsTable = ContentItemRepository.GetTable();
            // Keeps default-variant pages that are live candidates: not a template, has a variant
            // key, not retracted or deleted, not in an experiment, and either published or linked.
            // The second Where drops a row when another row with the same ContentKey has a later
            // PublishOn, leaving the latest publish per content key.
            IQueryable<ContentItem> variantInfoQuery = contentItemsTable
                .Where(o => o.IsPage && !o.IsTemplate && o.VariantKey != null && !o.IsRetracted && !o.ExperimentId.HasValue && o.IsDefaultVariant && (o.PublishOn != null || o.LinkedToContentKey != null) && !o.IsDeleted)
                .Where(o => !contentItemsTable.Any(p => p.ContentKey == o.ContentKey && p.PublishOn > o.PublishOn));
            var variantInfo = variantInfoQuery.Select(o => new
            {
                VariantKey = o.VariantKey.Value,
                ContentKey = o.ContentKey,
                WebsiteId = o.WebsiteId,
                LinkedToContentKey = o.LinkedToContentKey
            }).ToList();
            // Loads every non-empty, published Url field for those content keys, with Language, in
            // one query. The fields are grouped by content key so GetUrlsFromContexts can read a
            // page's fields and its linked page's fields without further queries. A linked key
            // appears here only if it passed the variant filter too.
            Dictionary<int, List<ContentItemField>> urlContentItemDictionary = typedRepository.GetTable()
                .Where(o => o.FieldName == "Url" && o.StringValue != null && o.StringValue != string.Empty && o.PublishOn != null)
                .Include(o => o.Language)
                .Where(o => variantInfoQuery.Select(p => p.ContentKey).Contains(o.ContentKey))
                .AsEnumerable()
                .GroupBy(o => o.ContentKey)
                .ToDictionary(o => o.Key, o => o.ToList());
            foreach (var variant in variantInfo)
            {
                // Pages with no website are grouped under Guid.Empty.
                Guid websiteId = variant.WebsiteId ?? Guid.Empty;
                if (!urlDictionaries.UrlKeyMap.ContainsKey(websiteId))
                    urlDictionaries.UrlKeyMap.Add(websiteId, new Dictionary<string, IList<UrlInfo>>());
                if (!urlDictionaries.VariantKeyMap.ContainsKey(websiteId))
                    urlDictionaries.VariantKeyMap.Add(websiteId, new Dictionary<int, IList<UrlInfo>>());
                List<UrlInfo> urlInfos = GetUrlsFromContexts(variant.VariantKey, variant.ContentKey, variant.LinkedToContentKey, urlContentItemDictionary).ToList();
                if (variant.LinkedToContentKey.HasValue)
                {
                    // The linked page's variant key is searched only in variantInfo; if the linked
                    // page was filtered out, LinkedVariantKey stays unset.
                    var linkedVariantKey = variantInfo.FirstOrDefault(o => o.ContentKey == variant.LinkedToContentKey.Value);
                    if (linkedVariantKey != null)
                        urlInfos.ForEach(o => o.LinkedVariantKey = linkedVariantKey.VariantKey);
                }
                // The URL map is filled first, and this call may soft-delete conflicting variants
                // in the database before the variant map is filled.
                AddUrlInfosToWebsiteUrlKeyMap(urlDictionaries.UrlKeyMap[websiteId], urlInfos);
                AddUrlInfosToWebsiteVariantKeyMap(urlDictionaries.VariantKeyMap[websiteId], urlInfos);
            }
            return urlDictionaries;
        }

        /// <summary>
        /// Builds the UrlInfo entries for one variant. The fields of the page and of the page it
        /// links to are taken together, so a linked page also answers on the target's URLs. Each
        /// context keeps only its newest published URL, and URLs scheduled for later are kept as
        /// well.
        /// </summary>
        private IEnumerable<UrlInfo> GetUrlsFromContexts(
          int variantKey,
          int contentKey,
          int? linkedToContentKey,
          IDictionary<int, List<ContentItemField>> urlContentItemDictionary)
        {
            Dictionary<ContentContextModel, UrlInfo> publishedUrls = new Dictionary<ContentContextModel, UrlInfo>();
            Dictionary<ContentContextModel, UrlInfo> futureUrls = new Dictionary<ContentContextModel, UrlInfo>();
            List<ContentItemField> linkedFields = new List<ContentItemField>();
            urlContentItemDictionary.TryGetValue(contentKey, out var fields);
            if (linkedToContentKey.HasValue)
                urlContentItemDictionary.TryGetValue(linkedToContentKey.Value, out linkedFields);
            if (fields == null)
                fields = new List<ContentItemField>();
            if (linkedFields == null)
                linkedFields = new List<ContentItemField>();
            foreach (ContentItemField itemField in fields.Concat(linkedFields))
            {
                Guid? nullableId = itemField.LanguageId;
                // A field without a language counts as the default language; with neither, an
                // exception is thrown.
                Guid languageId = (nullableId.HasValue ? new Guid?(nullableId.GetValueOrDefault()) : new Guid?((ContentContextProvider.DefaultLanguage ?? throw new Exception("No default language found.")).Id)).Value;
                Guid personaId = Guid.Empty;
                nullableId = itemField.LanguageId;
                // Persona is only part of the context when the field has no language or its
                // language has persona-specific content; otherwise it stays Guid.Empty.
                // Short-circuiting keeps Language from being read when LanguageId is null.
                if (!nullableId.HasValue || itemField.Language.HasPersonaSpecificContent)
                {
                    nullableId = itemField.PersonaId;
                    personaId = (nullableId.HasValue ? new Guid?(nullableId.GetValueOrDefault()) : new Guid?((ContentContextProvider.DefaultPersona ?? throw new Exception("No default persona found.")).Id)).Value;
                }
                string deviceType = string.Empty;
                nullableId = itemField.LanguageId;
                // Device type follows the same rule as persona and otherwise stays an empty
                // string.
                if (!nullableId.HasValue || itemField.Language.HasDeviceSpecificContent)
                    deviceType = itemField.DeviceType;
                ContentContextModel key = new ContentContextModel()
                {
                    DeviceType = deviceType,
                    LanguageId = languageId,
                    PersonaId = personaId,
                    ModifiedOn = itemField.ModifiedOn,
                    ModifiedBy = itemField.ModifiedBy
                };
                UrlInfo urlInfo = new UrlInfo()
                {
                    VariantKey = variantKey,
                    PublishOn = itemField.PublishOn.Value,
                    Url = UrlUtilities.CleanUrl(itemField.StringValue),
                    Context = key
                };
                // For published URLs the newest PublishOn wins for each context. For future URLs
                // the last field enumerated for a context replaces earlier ones, whatever its
                // date.
                if (urlInfo.PublishOn <= DateTimeProvider.Current.Now)
                {
                    UrlInfo existingUrlInfo;
                    if (publishedUrls.TryGetValue(key, out existingUrlInfo))
                    {
                        if (existingUrlInfo.PublishOn < urlInfo.PublishOn)
                            publishedUrls[key] = urlInfo;
                    }
                    else
                        publishedUrls[key] = urlInfo;
                }
                else
                    futureUrls[key] = urlInfo;
            }
            // Published entries come before future ones in the result, and later lookups that take
            // the first match follow this order.
            return publishedUrls.Select(o => o.Value).Concat(futureUrls.Select(o => o.Value));
        }

        /// <summary>
        /// Appends each entry to its variant key's list, creating the list on first use.
        /// </summary>
        private void AddUrlInfosToWebsiteVariantKeyMap(
          IDictionary<int, IList<UrlInfo>> currentWebsiteVariantKeyMap,
          IEnumerable<UrlInfo> websiteContextUrls)
        {
            foreach (UrlInfo websiteContextUrl in websiteContextUrls)
            {
                if (!currentWebsiteVariantKeyMap.ContainsKey(websiteContextUrl.VariantKey))
                    currentWebsiteVariantKeyMap[websiteContextUrl.VariantKey] = new List<UrlInfo>();
                currentWebsiteVariantKeyMap[websiteContextUrl.VariantKey].Add(websiteContextUrl);
            }
        }

        /// <summary>
        /// Appends entries by URL, then scans the whole website map, not just the new URLs, for
        /// URLs shared by more than one variant key.
        /// </summary>
        private void AddUrlInfosToWebsiteUrlKeyMap(
          IDictionary<string, IList<UrlInfo>> currentWebsiteUrlKeyMap,
          IEnumerable<UrlInfo> websiteContextUrls)
        {
            foreach (UrlInfo websiteContextUrl in websiteContextUrls)
            {
                if (!currentWebsiteUrlKeyMap.ContainsKey(websiteContextUrl.Url))
                    currentWebsiteUrlKeyMap[websiteContextUrl.Url] = new List<UrlInfo>();
                currentWebsiteUrlKeyMap[websiteContextUrl.Url].Add(websiteContextUrl);
            }
            foreach (KeyValuePair<string, IList<UrlInfo>> pair in currentWebsiteUrlKeyMap)
            {
                // Distinct keys in ascending order. Example: a URL held by variant keys 7, 3, 7
                // gives 3, 7; key 3 is kept and the rows of variant 7 are marked deleted.
                IEnumerable<int> variantKeys = pair.Value.Select(o => o.VariantKey).Distinct().OrderBy(o => o);
                if (variantKeys.Count() > 1)
                {
                    // Marks every ContentItem row of the other variant keys as deleted. The
                    // in-memory maps are left as they are, so the duplicate entries stay in the
                    // dictionaries being built.
                    UnitOfWork.DataProvider.SqlExecuteNonQuery("UPDATE ContentItem SET IsDeleted = 1 WHERE VariantKey in (" + string.Join(",", variantKeys.Skip(1)) + ")", null, 90, true);
                    LogHelper.For(this).Error("Found the same URL '" + pair.Key + "' with different VariantKeys: " + string.Join(",", variantKeys) + ". Marked as deleted all except the first one.");
                }
            }
        }

        /// <summary>
        /// MicroSiteIdentifiers is treated as a comma-separated list, and only whole entries match.
        /// Example: "shop" matches "shop", "a,shop,b", "shop,b" and "a,shop", but not "shopping" or
        /// "a, shop". Slashes are trimmed from both ends first.
        /// </summary>
        public bool IsUrlInUseByMicrosite(string url)
        {
            url = url.Trim('/');
            return UnitOfWork.GetRepository<Website>().GetTable().Any(o => o.MicroSiteIdentifiers == url || o.MicroSiteIdentifiers.Contains("," + url + ",") || o.MicroSiteIdentifiers.StartsWith(url + ",") || o.MicroSiteIdentifiers.EndsWith("," + url));
        }

        /// <summary>
        /// Content key 0 and no variant key mean there is no page of its own to ignore, so any
        /// matching URL counts.
        /// </summary>
        public bool IsUrlInUse(string url, Guid websiteId) => this.IsUrlInUse(url, new Guid?(websiteId), 0, new int?(), new int?());

        public bool IsUrlInUse(string url, AbstractPage contentPage) => this.IsUrlInUse(url, contentPage.WebsiteId, contentPage.ContentKey, contentPage.LinkedToContentKey, contentPage.VariantKey);

        /// <summary>
        /// Answers whether the URL is taken in this website or in any website that has a page
        /// linking to this content key. Only content keys in excludedContentKeys are checked, and
        /// keys belonging to the page's own variant are ignored. Unpublished and scheduled URLs
        /// count as taken.
        /// </summary>
        protected bool IsUrlInUse(
          string url,
          Guid? websiteId,
          int contentKey,
          int? linkedToContentKey,
          int? variantKey = null)
        {
            url = UrlUtilities.CleanUrl(url);
            IQueryable<ContentItem> contentItemsQuery = ContentItemRepository.GetTable();
            // Websites of non-retracted pages that link to this content key; the given website is
            // appended even if null or already present.
            List<Guid?> websitesToCheck = contentItemsQuery.Where(o => o.IsPage && !o.IsRetracted && o.LinkedToContentKey == contentKey).Select(o => o.WebsiteId).Distinct().ToList();
            websitesToCheck.Add(websiteId);
            // A content key with any retracted row is left out entirely, even if other rows of it
            // are live.
            var dataCollection = contentItemsQuery.Where(o => !o.IsRetracted && o.IsPage && websitesToCheck.Contains(o.WebsiteId) && !contentItemsQuery.Any(p => p.ContentKey == o.ContentKey && p.IsRetracted)).Select(o => new
            {
                ContentKey = o.ContentKey,
                LinkedToContentKey = o.LinkedToContentKey
            }).Distinct();
            // Holds each candidate page's content key and its link target, so URLs reached through
            // links are checked as well.
            HashSet<int> excludedContentKeys = new HashSet<int>();
            foreach (var data in dataCollection)
            {
                excludedContentKeys.Add(data.ContentKey);
                if (data.LinkedToContentKey.HasValue)
                    excludedContentKeys.Add(data.LinkedToContentKey.Value);
            }
            // When a page is given but its variant key is not, the key is read from the repository
            // so the page's sibling variants are ignored.
            if (contentKey != 0 && !variantKey.HasValue)
                variantKey = new int?(ContentItemRepository.GetVariantKeyForContentKey(contentKey));
            List<int> variantContentKeys = variantKey.HasValue ? ContentItemRepository.GetContentKeysForVariant(variantKey.Value).ToList() : new List<int>();
            var fieldRepository = UnitOfWork.GetTypedRepository<IContentItemFieldRepository>();
            // The database filter needs an exact StringValue match with the cleaned URL; the check
            // below compares again after cleaning the stored value, ignoring case.
            foreach (var contentItemField in fieldRepository.GetTable().Where(o => o.FieldName == "Url" && o.StringValue == url && !o.IsRetracted).Select(o => new
            {
                ContentKey = o.ContentKey,
                IsRetracted = o.IsRetracted,
                StringValue = o.StringValue,
                PublishOn = o.PublishOn,
                Id = o.Id,
                FieldName = o.FieldName,
                LanguageId = o.LanguageId,
                DeviceType = o.DeviceType,
                PersonaId = o.PersonaId
            }))
            {
                if (excludedContentKeys.Contains(contentItemField.ContentKey) && !variantContentKeys.Contains(contentItemField.ContentKey) && UrlUtilities.CleanUrl(contentItemField.StringValue).EqualsIgnoreCase(url) && !contentItemField.IsRetracted)
                {
                    // A URL that is unpublished or scheduled for later counts as in use.
                    if (!contentItemField.PublishOn.HasValue || contentItemField.PublishOn > DateTimeProvider.Current.Now)
                        return true;
                    // A published URL counts as in use unless a newer revision of the same field
                    // has already been published, with the same content key, language, device type
                    // and persona, and a PublishOn after this one and before now.
                    if (!fieldRepository.GetTable().Any(o => o.ContentKey == contentItemField.ContentKey && o.Id != contentItemField.Id && o.FieldName == contentItemField.FieldName && o.LanguageId == contentItemField.LanguageId && o.DeviceType == contentItemField.DeviceType && o.PersonaId == contentItemField.PersonaId && o.PublishOn != null && o.PublishOn > contentItemField.PublishOn && o.PublishOn < DateTimeProvider.Current.Now))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps each live language code of the website to this variant's live URL in that language,
        /// falling back to pageUrl. With fewer than two live languages the result is empty, and a
        /// null websiteId means the current site.
        /// </summary>
        public Dictionary<string, string> GetAlternateLanguageUrls(
          int variantKey,
          string pageUrl,
          Guid? websiteId = null)
        {
            if (!websiteId.HasValue)
                websiteId = SiteContext.Current.WebsiteDto.Id;
            List<LanguageDto> languages = UnitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedLanguages().Where(o => o.WebsiteLanguages.Any(p => p.WebsiteId == websiteId && p.IsLive)).ToList();
            if (languages.Count < 2)
                return new Dictionary<string, string>();
            UrlDictionaries urlDictionaries = CacheManager.Get(ContentCacheKeyProvider.BuildKey(CacheKey), GenerateUrlDictionaries, new TimeSpan?());
            Dictionary<int, IList<UrlInfo>> websiteUrlDictionary;
            IList<UrlInfo> urlInfos;
            // Uses the same filter as GetContentContextsByUrl: published and not superseded. A
            // website or variant with no entries gives an empty list.
            List<UrlInfo> liveUrlInfos = urlDictionaries.VariantKeyMap.TryGetValue(websiteId.Value, out websiteUrlDictionary) ? (websiteUrlDictionary.TryGetValue(variantKey, out urlInfos) ? urlInfos.Where(o => o.PublishOn <= DateTimeProvider.Current.Now && !HasUrlContextBeenInvalidated(o, websiteUrlDictionary)).ToList() : new List<UrlInfo>()) : new List<UrlInfo>();
            Dictionary<string, string> alternateUrls = new Dictionary<string, string>();
            foreach (LanguageDto language in languages)
            {
                // With several contexts in one language, for example by persona or device, the
                // first entry in the list's order wins.
                UrlInfo urlInfo = liveUrlInfos.FirstOrDefault(o => o.Context.LanguageId == language.Id);
                // Add throws if two live languages share a LanguageCode.
                alternateUrls.Add(language.LanguageCode, urlInfo?.Url ?? pageUrl);
            }
            return alternateUrls;
        }
    }
}
