/*
 * Rebuilds the stored page URLs of a node and every node below it, then reports whether any URL
 * now clashes within the website. UpdateUrls collects the website's languages, its default
 * language and one fixed "now", and uses the parent's URLs as starting prefixes. CreateUrlsForPage
 * reads each node's relevant page versions through GetCurrentUrlInfosForAllLanguages, which also
 * deletes the node's old URLs. It joins each version's segment onto the matching parent URLs and
 * hands the URLs it built down to the child nodes as their prefixes. Nothing is inserted until the
 * whole subtree has been computed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Public.Core.Extensions;
using Jalnotec.Spire.Models;
using Newtonsoft.Json;

namespace Jalnotec.Spire.Services
{
    public class PageUrlService : IPageUrlService, ISingletonLifetime
    {
        /// <summary>
        /// Fallback title map for versions with no "title" field; the code here only reads it, so
        /// one shared instance serves every call.
        /// </summary>
        private static readonly IDictionary<Guid, object> EmptyDictionary = new Dictionary<Guid, object>();
        private readonly ITranslationLocalizer translationLocalizer;
        private readonly ICatalogPathBuilder catalogPathBuilder;

        public PageUrlService(ITranslationLocalizer translationLocalizer, ICatalogPathBuilder catalogPathBuilder)
        {
            this.translationLocalizer = translationLocalizer;
            this.catalogPathBuilder = catalogPathBuilder;
        }

        /// <summary>
        /// Returns false after logging when two nodes of the website share a URL in one language,
        /// and true otherwise or when the node has no website. The new URLs are saved before the
        /// check, so a false result does not undo them.
        /// </summary>
        public bool UpdateUrls(IUnitOfWork unitOfWork, Guid nodeId)
        {
            // First throws if no node has this id.
            var node = unitOfWork.GetRepository<Node>().GetTableAsNoTracking().Where(o => o.Id == nodeId).Select(o => new { o.WebsiteId, o.ParentId }).First();
            if (!node.WebsiteId.HasValue)
            {
                return true;
            }

            // Now is read once so every publish-date comparison in the recursive pass uses the
            // same instant.
            var createUrlsParameter = new CreateUrlsParameter
            {
                NodeRepository = unitOfWork.GetRepository<Node>(),
                PageRepository = unitOfWork.GetRepository<Page>(),
                PageVersionRepository = unitOfWork.GetRepository<PageVersion>(),
                PageUrlRepository = unitOfWork.GetRepository<PageUrl>(),
                WebsiteId = node.WebsiteId.Value,
                LanguageIds = this.GetLanguageIds(unitOfWork, node.WebsiteId.Value),
                DefaultLanguageId = this.GetDefaultLanguageId(unitOfWork, node.WebsiteId.Value),
                Now = DateTimeOffset.Now
            };

            List<UrlInfo> parentUrlInfosForAllLanguages;
            // A null or empty parent id both mark a root, whose prefixes are made up below instead
            // of read.
            if (node.ParentId.GetValueOrDefault() != Guid.Empty)
            {
                // Titles are not loaded because children take their titles from their own
                // versions.
                parentUrlInfosForAllLanguages = createUrlsParameter.PageUrlRepository.GetTableAsNoTracking()
                    .Where(o => o.NodeId == node.ParentId)
                    .Select(o => new UrlInfo
                    {
                        Url = o.Url,
                        PublishOn = o.PublishOn,
                        LanguageId = o.LanguageId
                    })
                    .ToList();
            }
            else
            {
                // One root prefix per language: an empty URL so a segment becomes "/segment",
                // MinValue so its date is never later than a child's, and the translated "Home"
                // label that a home page inherits as its title.
                parentUrlInfosForAllLanguages = createUrlsParameter.LanguageIds.Select(languageId => new UrlInfo
                {
                    Url = string.Empty,
                    PublishOn = DateTimeOffset.MinValue,
                    LanguageId = languageId,
                    Title = translationLocalizer.Translate(languageId, Jalnotec.Core.Interfaces.EnumTypes.TranslationDictionarySource.Label, "Home")
                }).ToList();
            }

            // Old URLs of the node and its descendants are deleted inside this call; the new ones
            // are only added on the next line and stored by Save.
            var pageUrls = CreateUrlsForPage(createUrlsParameter, parentUrlInfosForAllLanguages, nodeId);
            unitOfWork.DataProvider.InsertRange(pageUrls);

            unitOfWork.Save();

            // Distinct collapses repeated rows of one node first, so a (language, URL) group
            // larger than one means different nodes share it. Example: nodes A and B both owning
            // "/about" in English give a group of 2.
            var duplicatedUrls = createUrlsParameter.PageUrlRepository.GetTableAsNoTracking()
                .Where(pageUrl => pageUrl.WebsiteId == createUrlsParameter.WebsiteId)
                .Select(pageUrl => new
                {
                    pageUrl.NodeId,
                    pageUrl.LanguageId,
                    pageUrl.Url
                })
                .Distinct()
                .Select(pageUrl => new
                {
                    pageUrl.LanguageId,
                    pageUrl.Url
                })
                .GroupBy(languageId => languageId)
                .Where(group => group.Count() > 1)
                .ToArray();

            if (duplicatedUrls.Any())
            {
                // Each entry shows the language and URL pair followed by how many nodes use it.
                LogHelper.For(this).Debug($"Conflicting urls: {string.Join(", ", duplicatedUrls.Select(o => $"{o.Key} ({o.Count()})"))}");

                return false;
            }

            return true;
        }

        /// <summary>
        /// Virtual so a subclass can choose which languages get URLs.
        /// </summary>
        protected virtual List<Guid> GetLanguageIds(IUnitOfWork unitOfWork, Guid websiteId)
        {
            return unitOfWork.GetRepository<WebsiteLanguage>().GetTableAsNoTracking()
                .Where(o => o.WebsiteId == websiteId)
                .Select(o => o.LanguageId)
                .ToList();
        }

        /// <summary>
        /// The default language supplies segments and titles that other languages lack.
        /// </summary>
        protected virtual Guid GetDefaultLanguageId(IUnitOfWork unitOfWork, Guid websiteId)
        {
            return unitOfWork.GetTypedRepository<ILanguageRepository>().GetCachedDefault(websiteId).Id;
        }

        /// <summary>
        /// Builds unsaved PageUrl entities for one node, then recursively for its descendants. For
        /// each language it pairs the node's versions with that language's parent URLs. If the
        /// language ends up with no URLs, only drafts, or a first publish date in the future, a
        /// second pass fills the gap from the default language.
        /// </summary>
        private List<PageUrl> CreateUrlsForPage(CreateUrlsParameter createUrlsParameter, List<UrlInfo> parentUrlInfosForAllLanguages, Guid nodeId)
        {
            // Keys of publish date and language already queued; shared by both passes for a
            // language, so the second cannot queue a date the first already has.
            var createdUrls = new HashSet<string>();
            var urlsToCreate = new List<PageUrl>();
            // Every URL built here becomes a child prefix, even ones later left out of
            // urlsToCreate.
            var nextUrlInfos = new List<UrlInfo>();

            // Must run before the insert, since it also deletes this node's stored URLs.
            var currentUrlInfosForAllLanguages = GetCurrentUrlInfosForAllLanguages(createUrlsParameter, parentUrlInfosForAllLanguages, nodeId);

            foreach (var languageId in createUrlsParameter.LanguageIds)
            {
                // createForLanguageId and findCurrentUrlForLanguageId differ only in the
                // default-language pass. createForBefore drops versions published after that date;
                // alternateLanguageHasNotPublishedUrl keeps only URLs that end up with a publish
                // date.
                List<PageUrl> CreatePageUrls(Guid createForLanguageId, Guid findCurrentUrlForLanguageId, DateTimeOffset? createForBefore, bool alternateLanguageHasNotPublishedUrl)
                {
                    // If any entry is a variant root, all non-root entries are ignored before
                    // filtering by language.
                    var filteredCurrentUrlInfos = (currentUrlInfosForAllLanguages.Any(o => o.IsVariantRoot) ? currentUrlInfosForAllLanguages.Where(o => o.IsVariantRoot) : currentUrlInfosForAllLanguages).Where(o => o.LanguageId == findCurrentUrlForLanguageId).ToList();
                    var filteredParentUrlInfos = parentUrlInfosForAllLanguages.Where(o => o.LanguageId == createForLanguageId).ToList();
                    var pageUrls = new List<PageUrl>();

                    void CreateAndAddPageUrl(string url, string title, DateTimeOffset? publishOn, bool excludeFromNavigation, bool hideFromSearchEngines, bool excludeFromSignInRequired)
                    {
                        // Skips an exact repeat within this call; the root block below relies on
                        // it when it rebuilds a URL the main loop already made.
                        if (pageUrls.Any(o => o.Url.EqualsIgnoreCase(url) && o.Title.EqualsIgnoreCase(title) && o.LanguageId == createForLanguageId && o.PublishOn == publishOn))
                        {
                            return;
                        }

                        var pageUrl = createUrlsParameter.PageUrlRepository.Create();
                        pageUrl.Url = url;
                        pageUrl.Title = title;
                        pageUrl.LanguageId = createForLanguageId;
                        pageUrl.WebsiteId = createUrlsParameter.WebsiteId;
                        pageUrl.NodeId = nodeId;
                        pageUrl.PublishOn = publishOn;
                        pageUrl.ExcludeFromNavigation = excludeFromNavigation;
                        pageUrl.HideFromSearchEngines = hideFromSearchEngines;
                        pageUrl.ExcludeFromSignInRequired = excludeFromSignInRequired;

                        nextUrlInfos.Add(new UrlInfo
                        {
                            LanguageId = pageUrl.LanguageId,
                            PublishOn = pageUrl.PublishOn,
                            Url = pageUrl.Url,
                        });
                        pageUrls.Add(pageUrl);
                    }

                    // Every version is tried against every parent URL; the checks below drop pairs
                    // that would not be live together.
                    foreach (var currentUrlInfo in filteredCurrentUrlInfos)
                    {
                        // A null PublishOn never compares greater, so drafts always pass this
                        // limit.
                        if (createForBefore != null && currentUrlInfo.PublishOn > createForBefore.Value)
                        {
                            continue;
                        }

                        foreach (var parentUrlInfo in filteredParentUrlInfos)
                        {
                            // A future parent URL skips an older version when another version
                            // publishes in between. Example: versions on day 1 and day 5 and a
                            // future parent on day 10: day 1 is skipped because day 5 is live when
                            // the parent publishes.
                            if (parentUrlInfo.PublishOn > createUrlsParameter.Now)
                            {
                                if (currentUrlInfo.PublishOn < parentUrlInfo.PublishOn
                                    && filteredCurrentUrlInfos.Any(o => o.PublishOn > currentUrlInfo.PublishOn && o.PublishOn < parentUrlInfo.PublishOn))
                                {
                                    continue;
                                }
                            }

                            // The same rule seen from a future version and the parent URLs before
                            // it.
                            if (currentUrlInfo.PublishOn > createUrlsParameter.Now)
                            {
                                if (parentUrlInfo.PublishOn < currentUrlInfo.PublishOn && filteredParentUrlInfos.Any(o => o.PublishOn > parentUrlInfo.PublishOn && o.PublishOn < currentUrlInfo.PublishOn))
                                {
                                    continue;
                                }
                            }

                            // A draft alongside published versions stays off published parent URLs
                            // while the parent has a draft one.
                            if (currentUrlInfo.PublishOn == null)
                            {
                                // Only has not published url
                                if (filteredCurrentUrlInfos.Any(o => o.PublishOn != null))
                                {
                                    // Can has published url from the parent url only
                                    if (parentUrlInfo.PublishOn != null && filteredParentUrlInfos.Any(o => o.PublishOn == null))
                                    {
                                        continue;
                                    }
                                }
                            }

                            // A published version alongside drafts stays off draft parent URLs
                            // while the parent has a published one.
                            if (currentUrlInfo.PublishOn != null)
                            {
                                //Only has published url
                                if (filteredCurrentUrlInfos.Any(o => o.PublishOn == null))
                                {
                                    //Can has not published url from the parent url only
                                    if (parentUrlInfo.PublishOn == null && filteredParentUrlInfos.Any(o => o.PublishOn != null))
                                    {
                                        continue;
                                    }
                                }
                            }

                            // Parents that are all drafts give such a version nothing here; the
                            // block after the loop handles it.
                            if (currentUrlInfo.PublishOn != null)
                            {
                                // Only has not published urls
                                if (filteredCurrentUrlInfos.Any(o => o.PublishOn == null))
                                {
                                    // Don't has published urls
                                    if (filteredParentUrlInfos.All(o => o.PublishOn == null))
                                    {
                                        continue;
                                    }
                                }
                            }

                            // Drafts pair only with the parent's draft URLs whenever the parent
                            // has any.
                            if (currentUrlInfo.PublishOn == null)
                            {
                                // Can has published urls from the parent urls only
                                if (parentUrlInfo.PublishOn != null && filteredParentUrlInfos.Any(o => o.PublishOn == null))
                                {
                                    continue;
                                }
                            }

                            // Example: parent "/shop/" and segment "shoes" give "/shop/shoes"; an
                            // empty root prefix gives "/shoes".
                            var url = $"{parentUrlInfo.Url.TrimEnd('/')}/{currentUrlInfo.Url}";
                            var title = currentUrlInfo.Title;
                            // A URL is live only once both parts are, so it takes the later date,
                            // and it is a draft if either part is. Example: a day-5 version under
                            // a day-3 parent gives day 5.
                            var publishOn = currentUrlInfo.PublishOn != null && parentUrlInfo.PublishOn != null ? (currentUrlInfo.PublishOn > parentUrlInfo.PublishOn ? currentUrlInfo.PublishOn : parentUrlInfo.PublishOn) : null;

                            if (!alternateLanguageHasNotPublishedUrl || publishOn != null)
                            {
                                CreateAndAddPageUrl(url, title, publishOn, currentUrlInfo.ExcludeFromNavigation, currentUrlInfo.HideFromSearchEngine, currentUrlInfo.ExcludeFromSignInRequired);
                            }
                        }
                    }

                    // Category/products urls are hidden until category has published url on this language
                    if (filteredParentUrlInfos.Any() &&
                        (filteredParentUrlInfos.All(o => o.PublishOn == null) || filteredParentUrlInfos.All(o => o.PublishOn == DateTimeOffset.MinValue)))
                    {
                        // Published versions keep their own dates under a draft or root parent
                        // URL; under a root prefix they repeat the loop's result and are skipped
                        // as duplicates.
                        foreach (var currentUrlInfo in filteredCurrentUrlInfos.Where(o => o.PublishOn != null))
                        {
                            var url = $"{filteredParentUrlInfos.First(o => o.PublishOn == null || o.PublishOn == DateTimeOffset.MinValue).Url.TrimEnd('/')}/{currentUrlInfo.Url}";
                            CreateAndAddPageUrl(url, currentUrlInfo.Title, currentUrlInfo.PublishOn, currentUrlInfo.ExcludeFromNavigation, currentUrlInfo.HideFromSearchEngine, currentUrlInfo.ExcludeFromSignInRequired);
                        }
                    }

                    // Nulls sort before any date, so drafts come first and published URLs follow
                    // oldest first; all entries share one language.
                    pageUrls = pageUrls
                        .OrderBy(o => o.LanguageId)
                        .ThenBy(o => o.PublishOn)
                        .ToList();

                    // Each published URL ends when the next one starts. Example: days 1, 4 and 9
                    // give day 1 until day 4, day 4 until day 9, and day 9 with no end.
                    for (var i = 0; i < pageUrls.Count; i++)
                    {
                        if (i < pageUrls.Count - 1)
                        {
                            if (pageUrls[i].PublishOn != null)
                            {
                                pageUrls[i].PublishUntil = pageUrls[i + 1].PublishOn;
                            }
                        }

                        // A draft adds empty text to the key, so of several URLs sharing a date
                        // and language only the first in sorted order is queued, even if their
                        // URLs differ.
                        var key = pageUrls[i].PublishOn + pageUrls[i].LanguageId.ToString();

                        if (!createdUrls.Contains(key))
                        {
                            urlsToCreate.Add(pageUrls[i]);
                            createdUrls.Add(key);
                        }
                    }

                    // The full list is returned so the caller can inspect its dates.
                    return pageUrls;
                }

                // First pass: the language's own segments under its own parent URLs, with no date
                // limit.
                var currentLanguagePageUrls = CreatePageUrls(languageId, languageId, null, false);
                var publishOns = currentLanguagePageUrls.Select(o => o.PublishOn).ToList();
                var alternateLanguageHasNotPublishedUrl = publishOns.Any() && publishOns.All(o => o == null) && languageId != createUrlsParameter.DefaultLanguageId;
                // Min skips nulls and yields null when no date is set, including on an empty list.
                var publishOnFurthestInThePast = publishOns.Where(o => o != null).Min();

                // No fallback if the language has URLs and its earliest published one is live now,
                // or it is the default language with only drafts.
                if (publishOns.Any() && !alternateLanguageHasNotPublishedUrl && (publishOnFurthestInThePast == null || publishOnFurthestInThePast <= createUrlsParameter.Now))
                {
                    continue;
                }

                // Builds this language's URLs from default-language versions up to the earliest
                // own date, or from all when that date is null. Since these URLs carry languageId,
                // the check only stops this for the default language when a URL with that date
                // exists.
                if (!currentLanguagePageUrls.Any(o => o.PublishOn == publishOnFurthestInThePast && o.LanguageId == createUrlsParameter.DefaultLanguageId))
                {
                    CreatePageUrls(languageId, createUrlsParameter.DefaultLanguageId, publishOnFurthestInThePast, alternateLanguageHasNotPublishedUrl);
                }
            }

            // Each child is built with this node's new URLs as prefixes, walking the subtree depth
            // first.
            var childPageNodeIds = createUrlsParameter.NodeRepository.GetTableAsNoTracking().Where(o => o.ParentId == nodeId).Select(o => o.Id).Distinct().ToList();
            foreach (var childPageNodeId in childPageNodeIds)
            {
                urlsToCreate.AddRange(this.CreateUrlsForPage(createUrlsParameter, nextUrlInfos, childPageNodeId));
            }

            return urlsToCreate;
        }

        private List<UrlInfo> GetCurrentUrlInfosForAllLanguages(CreateUrlsParameter createUrlsParameter, List<UrlInfo> parentUrlInfosForAllLanguages, Guid nodeId)
        {
            var pageTable = createUrlsParameter.PageRepository.GetTableAsNoTracking();
            var pageVersionTable = createUrlsParameter.PageVersionRepository.GetTableAsNoTracking();

            // When the node has a shared page, only shared pages count. A version is kept if it is
            // a draft, publishes later, or is its page's latest past one. Example: versions on day
            // 1 and day 3 with now at day 5 keep only day 3.
            var currentPageVersions = pageVersionTable
                .Where(o => o.Page.NodeId == nodeId
                    && (!pageTable.Any(p => p.NodeId == nodeId && p.IsShared) || o.Page.IsShared)
                    && (o.PublishOn > createUrlsParameter.Now || o.PublishOn == null
                        || !pageVersionTable.Any(p => p.PublishOn < createUrlsParameter.Now && p.PageId == o.PageId && p.PublishOn > o.PublishOn)))
                .Select(o => new { o.Value, o.PublishOn, o.Page.Node.Type })
                .Distinct()
                .ToList();

            // Runs after the versions are read, while none of the new URLs exist yet.
            createUrlsParameter.PageUrlRepository.BatchDelete(o => o.NodeId == nodeId, 3000, 90);

            var currentUrlInfosForAllLanguages = new List<UrlInfo>();
            foreach (var pageVersionDto in currentPageVersions)
            {
                var pageModel = JsonConvert.DeserializeObject<PageModel>(pageVersionDto.Value);
                // Brand pages take the catalog brand root path as their segment for every website
                // language.
                var languageIdToUrlSegment = pageVersionDto.Type != "BrandsPage"
                    ? pageModel.TranslatableFields.GetValueOrDefault("urlSegment", null)
                    : createUrlsParameter.LanguageIds.ToDictionary(o => o, o => (object)this.catalogPathBuilder.GetBrandRootPath(new Language { Id = o }));
                var translatableFields = pageModel.TranslatableFields.GetValueOrDefault("title", EmptyDictionary);
                // Flags missing from the model count as false; otherwise only text equal to "true"
                // in any case counts.
                pageModel.GeneralFields.TryGetValue("excludeFromNavigation", out var excludeFromNavigation);
                pageModel.GeneralFields.TryGetValue("hideFromSearchEngines", out var hideFromSearchEngines);
                pageModel.GeneralFields.TryGetValue("excludeFromSignInRequired", out var excludeFromSignInRequired);

                // A home page's entries are copies of the parent prefixes, so it keeps their
                // titles, such as the "Home" label at the root.
                if (pageVersionDto.Type == "HomePage")
                {
                    if (languageIdToUrlSegment == null)
                    {
                        // With no segments of its own, a home page reuses the URLs gathered from
                        // earlier versions of this node.
                        languageIdToUrlSegment = currentUrlInfosForAllLanguages.ToDictionary(o => o.LanguageId, o => (object)o.Url);
                    }

                    var urlsToProceed = new List<UrlInfo>();
                    // Copies leave the parent list unchanged; a copy whose language has no segment
                    // is added with the parent's URL and date.
                    parentUrlInfosForAllLanguages.ForEach(o => urlsToProceed.Add(o.Clone()));

                    foreach (var entry in languageIdToUrlSegment)
                    {
                        urlsToProceed.Where(o => o.LanguageId == entry.Key)
                            .ToList()
                            .ForEach(o =>
                            {
                                o.LanguageId = entry.Key;
                                o.Url = entry.Value.ToString();
                                o.PublishOn = pageVersionDto.PublishOn;
                                o.IsVariantRoot = pageModel.Type == "VariantRootPage";
                                o.ExcludeFromNavigation = excludeFromNavigation?.ToString().EqualsIgnoreCase("true") ?? false;
                                o.HideFromSearchEngine = hideFromSearchEngines?.ToString().EqualsIgnoreCase("true") ?? false;
                                o.ExcludeFromSignInRequired = excludeFromSignInRequired?.ToString().EqualsIgnoreCase("true") ?? false;
                            });
                    }

                    currentUrlInfosForAllLanguages.AddRange(urlsToProceed);
                }
                else if (languageIdToUrlSegment != null)
                {
                    // Languages with a title but no segment borrow the default language's segment
                    // when it has one. Example: segments {English: "about"}, titles {English:
                    // "About", French: "Infos"} add French with "about".
                    var languagesIdsToAdd = translatableFields.Keys.Where(o => !languageIdToUrlSegment.ContainsKey(o)).ToList();
                    if (translatableFields.Keys.Any() && languageIdToUrlSegment.TryGetValue(createUrlsParameter.DefaultLanguageId, out var defaultLanguageUrlSegmentToAdd))
                    {
                        foreach (var languageIdToAdd in languagesIdsToAdd)
                        {
                            languageIdToUrlSegment.Add(languageIdToAdd, defaultLanguageUrlSegmentToAdd);
                        }
                    }

                    foreach (var languageIdToUrlSegmentEntry in languageIdToUrlSegment)
                    {
                        // Title order: this language, then the default language, then the segment
                        // text.
                        var translatedTitle =
                            translatableFields.TryGetValue(languageIdToUrlSegmentEntry.Key, out var localizedTranslatedTitle)
                            || translatableFields.TryGetValue(createUrlsParameter.DefaultLanguageId, out localizedTranslatedTitle)
                                ? localizedTranslatedTitle
                                : languageIdToUrlSegmentEntry.Value;

                        currentUrlInfosForAllLanguages.Add(new UrlInfo
                        {
                            LanguageId = languageIdToUrlSegmentEntry.Key,
                            Url = languageIdToUrlSegmentEntry.Value.ToString(),
                            Title = translatedTitle.ToString(),
                            PublishOn = pageVersionDto.PublishOn,
                            IsVariantRoot = pageModel.Type == "VariantRootPage",
                            ExcludeFromNavigation = excludeFromNavigation?.ToString().EqualsIgnoreCase("true") ?? false,
                            HideFromSearchEngine = hideFromSearchEngines?.ToString().EqualsIgnoreCase("true") ?? false,
                            ExcludeFromSignInRequired = excludeFromSignInRequired?.ToString().EqualsIgnoreCase("true") ?? false
                        });
                    }

                    // If there is no any variant with page urls insert them with default language for backward compatibility
                    if (currentUrlInfosForAllLanguages.Any() && currentUrlInfosForAllLanguages.All(o => o.LanguageId != createUrlsParameter.DefaultLanguageId))
                    {
                        // Checked after every version, so the default language is not left without
                        // a URL while others have one.
                        var urlInfo = currentUrlInfosForAllLanguages.First().Clone();
                        urlInfo.LanguageId = createUrlsParameter.DefaultLanguageId;
                        currentUrlInfosForAllLanguages.Add(urlInfo);
                    }
                }
            }

            return currentUrlInfosForAllLanguages;
        }

        /// <summary>
        /// One settings bundle passed unchanged through every level of the recursion.
        /// </summary>
        private class CreateUrlsParameter
        {
            public IRepository<Node> NodeRepository { get; set; }

            public IRepository<Page> PageRepository { get; set; }

            public IRepository<PageUrl> PageUrlRepository { get; set; }

            public IRepository<PageVersion> PageVersionRepository { get; set; }

            public Guid WebsiteId { get; set; }

            public IList<Guid> LanguageIds { get; set; }

            public Guid DefaultLanguageId { get; set; }

            public DateTimeOffset Now { get; set; }
        }

        /// <summary>
        /// A candidate URL or prefix for one language; a null PublishOn marks a draft and MinValue
        /// the made-up root prefix.
        /// </summary>
        private class UrlInfo
        {
            public Guid LanguageId { get; set; }

            public string Url { get; set; }

            public DateTimeOffset? PublishOn { get; set; }

            public string Title { get; set; }

            public bool IsVariantRoot { get; set; }

            public bool ExcludeFromNavigation { get; set; }

            public bool HideFromSearchEngine { get; set; }

            public bool ExcludeFromSignInRequired { get; set; }

            /// <summary>
            /// A shallow copy suffices since every member is a value type or an immutable string.
            /// </summary>
            public UrlInfo Clone()
            {
                return (UrlInfo)this.MemberwiseClone();
            }
        }
    }
}
