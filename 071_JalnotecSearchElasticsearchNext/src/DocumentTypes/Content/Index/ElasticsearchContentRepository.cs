/*
 * Produces the stream of Elasticsearch content documents to index. Indexable content items and
 * pages come from the shared search pipeline, and each one is expanded across the website's live
 * languages, the active personas and every device type. GetElasticsearchContents loads active
 * websites and personas once, then makes two passes: content items first, then page versions
 * deserialized from JSON. Each combination goes through the content indexer pipeline, and any null
 * document is dropped. Because the method is an iterator, nothing runs until the caller enumerates
 * it, and the same unit of work serves both passes.
 */
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Dtos;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Parameters;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index
{
    public sealed class ElasticsearchContentRepository : IElasticsearchContentRepository
    {
        private readonly IContentIndexerPipeline contentIndexerPipeline;
        private readonly ISearchContentIndexerPipeline searchContentIndexerPipeline;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public ElasticsearchContentRepository(IContentIndexerPipeline contentIndexerPipeline, ISearchContentIndexerPipeline searchContentIndexerPipeline, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.contentIndexerPipeline = contentIndexerPipeline;
            this.searchContentIndexerPipeline = searchContentIndexerPipeline;
        }

        /// <summary>
        /// Each indexed item yields at most live languages × active personas × device types
        /// documents; for example, 2 languages, 3 personas and 4 device types give up to 24
        /// documents per item.
        /// </summary>
        public IEnumerable<ElasticsearchContent> GetElasticsearchContents(Guid version)
        {
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            var configuration = unitOfWork.DataProvider.GetConfiguration();
            // Copies the current provider configuration with CommandTimeout set to 3600, so the
            // queries below on this unit of work use that timeout.
            unitOfWork.DataProvider.SetConfiguration(new DataProviderConfiguration(configuration) { CommandTimeout = 3600 });

            // This one timestamp drives the persona window and the indexable-item query. A persona
            // counts as active when ActivateOn is before it and DeactivateOn, or never if that is
            // null, is after it.
            var now = DateTimeProvider.Current.Now;

            // Websites
            var activeWebsites = unitOfWork.GetRepository<Website>().GetTableAsNoTracking().Include(o => o.WebsiteLanguages).ThenInclude(p => p.Language)
                .Where(o => o.IsActive)
                .ToDictionary(o => o.Id);

            // Personas
            var activePersonas = unitOfWork.GetRepository<Persona>().GetTableAsNoTracking()
                .Where(o => o.ActivateOn < now && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > now)
                .ToArray();

            // Devices
            var deviceTypes = Enum.GetValues(typeof(Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType)).Cast<Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType>().ToArray();

            // Logged Out
            var defaultPersona = activePersonas.FirstOrDefault(o => o.IsDefault);

            // Only the keys of the active-website dictionary are sent, so the pipeline is asked
            // only about active websites.
            var contentItems = this.searchContentIndexerPipeline.GetIndexableContentItems(new GetIndexableContentItemsParameter(activeWebsites.Keys.ToList(), now));
            contentItems.VerifyResults();

            foreach (var contentItem in contentItems.IndexableContentItems)
            {
                // Uses the most recently published DisallowFromSiteSearch field. A missing field
                // or a null BooleanValue counts as false, so the item is still indexed.
                var hideFromSiteSearch = contentItem.Fields.OrderByDescending(o => o.PublishOn).FirstOrDefault(o => o.FieldName == "DisallowFromSiteSearch")?.BooleanValue.GetValueOrDefault() ?? false;
                if (hideFromSiteSearch) continue;

                if (contentItem.PageContentItem.WebsiteId == null) continue;
                // Items without a website, or whose website is not active, produce no documents.
                if (!activeWebsites.TryGetValue(contentItem.PageContentItem.WebsiteId.Value, out var website)) continue;

                var languages = website.WebsiteLanguages.Where(o => o.IsLive).Select(o => o.Language);

                foreach (var language in languages)
                {
                    foreach (var persona in activePersonas)
                    {
                        foreach (var device in deviceTypes)
                        {
                            // The persona that is flagged default (or null if none is) and the
                            // default device type go along with the current combination. The
                            // content item is set here, and page-related properties stay unset.
                            var createElasticsearchContentResult = this.contentIndexerPipeline.CreateElasticsearchContent(new CreateElasticsearchContentParameter(website, language, persona, defaultPersona, device, default(Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType), contentItem, version));
                            createElasticsearchContentResult.VerifyResults();
                            // The pipeline leaves ElasticsearchContent null to exclude a
                            // combination, so only non-null documents are yielded.
                            if (createElasticsearchContentResult.ElasticsearchContent == null) continue;
                            yield return createElasticsearchContentResult.ElasticsearchContent;
                        }
                    }
                }
            }

            var indexablePages = contentItems.IndexablePages;

            // Used below as the URL fallback when a page has no URL in the current language. It is
            // null if no language is flagged default.
            var defaultLanguage = unitOfWork.GetRepository<Language>().GetTableAsNoTracking().FirstOrDefault(o => o.IsDefault);
            // Read again after the first pass has been enumerated, so it can be later than now.
            var activeOn = DateTimeProvider.Current.Now;
            foreach (var pageVersion in indexablePages)
            {
                var pageModel = JsonConvert.DeserializeObject<PageModelDto>(pageVersion.Value);

                // A page whose general fields hold hideFromSiteSearch set to true is skipped. If
                // the key is absent, the page is indexed.
                if (pageModel.GeneralFields.TryGetValue("hideFromSiteSearch", out var hideFromSiteSearch) && (bool)hideFromSiteSearch) continue;

                // This builds a query and does not run it. Each FirstOrDefault below runs its own
                // database query against it, newest PublishOn first.
                var pageUrlInfos = unitOfWork.GetRepository<PageUrl>().GetTableAsNoTracking()
                    .Where(o => o.NodeId == pageModel.NodeId && o.PublishOn < activeOn)
                    .OrderByDescending(o => o.PublishOn);

                // Unlike the first pass, this lookup uses the dictionary indexer, which throws
                // KeyNotFoundException when WebsiteId is not an active website's key.
                var website = activeWebsites[pageModel.WebsiteId];
                var languages = website.WebsiteLanguages.Where(o => o.IsLive).Select(o => o.Language);

                foreach (var language in languages)
                {
                    // Picks the newest published URL for this language, falls back to the newest
                    // one for the default language, and gives null otherwise. For example, a
                    // French page with only an English URL uses the English row when English is
                    // the default language.
                    var pageUrlInfo = pageUrlInfos.FirstOrDefault(o => o.LanguageId == language.Id) ?? (defaultLanguage != null ? pageUrlInfos.FirstOrDefault(o => o.LanguageId == defaultLanguage.Id) : null);

                    // A language with no URL row, an empty title or an empty URL gets no
                    // documents.
                    if (string.IsNullOrEmpty(pageUrlInfo?.Title) || string.IsNullOrEmpty(pageUrlInfo.Url)) continue;

                    foreach (var persona in activePersonas)
                    {
                        foreach (var device in deviceTypes)
                        {
                            // Page documents pass a null content item and supply the page model,
                            // default language and chosen URL row through the initializer instead.
                            var createElasticsearchContentResult = this.contentIndexerPipeline.CreateElasticsearchContent(new CreateElasticsearchContentParameter(website, language, persona, defaultPersona, device, default(Core.Interfaces.Plugins.DeviceTypeProvider.DeviceType), null, version) { PageModel = pageModel, DefaultLanguage = defaultLanguage, PageUrlInfo = pageUrlInfo });
                            createElasticsearchContentResult.VerifyResults();
                            if (createElasticsearchContentResult.ElasticsearchContent == null) continue;
                            yield return createElasticsearchContentResult.ElasticsearchContent;
                        }
                    }
                }
            }
        }
    }
}
