/*
 * Builds the Hawksearch content documents for one version. Each indexable content item and each
 * indexable page becomes one document per live language, currently active persona and device type
 * of its website. The method is an iterator. It opens a unit of work and loads the active websites
 * and personas. It then gets the indexable items and pages from the indexer pipeline and calls the
 * pipeline's CreateHawksearchContent for every combination, yielding each non-null result. Work
 * runs lazily, so the unit of work stays open until the caller finishes or disposes the
 * enumeration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Newtonsoft.Json;
using Jalnotec.Common.Providers;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Dtos;

#nullable enable

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index
{
	public sealed class HawksearchContentRepository : IHawksearchContentRepository
	{
		private readonly IHawksearchContentIndexerPipeline contentIndexerPipeline;
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public HawksearchContentRepository(IHawksearchContentIndexerPipeline contentIndexerPipeline, IUnitOfWorkFactory unitOfWorkFactory )
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
            this.contentIndexerPipeline = contentIndexerPipeline;
        }

        public IEnumerable<HawksearchContent> GetHawksearchContents(Guid version)
        {
            // In an iterator this runs on the first MoveNext, and the unit of work is disposed
            // only when enumeration ends or the enumerator is disposed.
            using var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();

            // Read once, so the persona filter and the pipeline's item query use the same moment.
            var current = DateTimeProvider.Current.Now;

            // Only active websites are keyed here, along with their languages loaded eagerly.
            // Content items pointing at any other website are skipped further down.
            var websites = unitOfWork.GetRepository<Website>().GetTableAsNoTracking()
                .Where(o => o.IsActive)
                .Include(o => o.WebsiteLanguages)
                .ThenInclude(p => p.Language)
                .ToDictionary(o => o.Id, o => o);
            // A persona counts as active when ActivateOn is strictly before now and DeactivateOn
            // is later. A null DeactivateOn becomes MaxValue, meaning no end.
            var personas = unitOfWork.GetRepository<Persona>().GetTableAsNoTracking()
                .Where(o => o.ActivateOn < current && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > current)
                .ToList();
            // Every DeviceType value is used, so output multiplies. For example, 2 live languages
            // × 3 personas × 2 device types gives 12 pipeline calls per item.
            var deviceTypes = Enum.GetValues(typeof(DeviceType)).Cast<DeviceType>().ToList();

            // Can be null when no active persona is flagged default. It is passed with every
            // persona as a separate argument.
            var persona = personas.FirstOrDefault(o => o.IsDefault);
            var getIndexableContentItemsResult = this.contentIndexerPipeline.GetIndexableContentItems(new GetHawksearchIndexableContentItemsParameter(websites.Keys.ToList(), current));
            PipelineHelper.VerifyResults(getIndexableContentItemsResult);
            var indexableContentItems = getIndexableContentItemsResult.IndexableContentItems;

            foreach (var indexableContentItem in indexableContentItems)
            {
                // Among fields ordered newest PublishOn first, the first one named
                // DisallowFromSiteSearch wins. If that field is missing the value is null and the
                // item is kept.
                var disallowFromSiteSearch = indexableContentItem.Fields.OrderByDescending(o => o.PublishOn).FirstOrDefault(o => o.FieldName == "DisallowFromSiteSearch")?.BooleanValue;
                if (disallowFromSiteSearch == true)
                    continue;

                // Items with no website, or whose website is not active, produce nothing.
                if (indexableContentItem.PageContentItem.WebsiteId == null || !websites.TryGetValue(indexableContentItem.PageContentItem.WebsiteId.Value, out var website))
                    continue;

                foreach (var websiteLanguage in website.WebsiteLanguages.Where(o => o.IsLive).Select(o => o.Language))
                {
                    foreach (var persona2 in personas)
                    {
                        foreach (var deviceType in deviceTypes)
                        {
                            var parameter = new CreateHawksearchContentParameter(website, websiteLanguage, persona2, persona, deviceType, default(DeviceType), indexableContentItem, version);
                            var result = this.contentIndexerPipeline.CreateHawksearchContent(parameter);
                            PipelineHelper.VerifyResults(result);

                            // A null document means the pipeline produced nothing for this
                            // combination, so it is skipped rather than yielded.
                            if (result.HawksearchContent == null)
                                continue;

                            yield return result.HawksearchContent;
                        }
                    }
                }
            }

            var indexablePages = getIndexableContentItemsResult.IndexablePages;
            // Null if no language is flagged default.
            var defaultLanguage = unitOfWork.GetRepository<Language>().GetTableAsNoTracking().FirstOrDefault(o => o.IsDefault);

            // Taken afresh and can be later than current, because time passes while the content
            // items are enumerated.
            var activeOn = DateTimeProvider.Current.Now;

            foreach (var indexablePage in indexablePages)
            {
                // The page's stored JSON is deserialized; the null-forgiving operator assumes
                // Value is present.
                var pageModel = JsonConvert.DeserializeObject<PageModelDto>(indexablePage.Value!);

                // The page is skipped only when the hideFromSiteSearch flag exists and, cast to
                // bool, is true.
                if (pageModel.GeneralFields.TryGetValue("hideFromSiteSearch", out object? result2) && (bool)result2)
                    continue;

                // One query per page selects the newest URL record for the node published before
                // activeOn.
                var pageUrlInfo = unitOfWork.GetRepository<PageUrl>().GetTableAsNoTracking()
                    .Where(o => o.NodeId == pageModel.NodeId && o.PublishOn < activeOn)
                    .OrderByDescending(o => o.PublishOn)
                    .FirstOrDefault();

                // Skips pages with no such record, or one lacking a title or URL.
                if (string.IsNullOrEmpty(pageUrlInfo?.Title) || string.IsNullOrEmpty(pageUrlInfo.Url))
                    continue;

                var website = websites[pageModel.WebsiteId];

                foreach (var websiteLanguage in website.WebsiteLanguages.Where(o => o.IsLive).Select(o => o.Language))
                {
                    foreach (var persona2 in personas)
                    {
                        foreach (var deviceType in deviceTypes)
                        {
                            // No content item is given here. The page model, default language and
                            // URL record go in through the initializer instead.
                            var createHawksearchContentParameter = new CreateHawksearchContentParameter(website, websiteLanguage, persona2, persona, deviceType, default(DeviceType), null, version) {
                                PageModel = pageModel,
                                DefaultLanguage = defaultLanguage,
                                PageUrlInfo = pageUrlInfo,
                            };
                            var createHawksearchContentResult = this.contentIndexerPipeline.CreateHawksearchContent(createHawksearchContentParameter);
                            PipelineHelper.VerifyResults(createHawksearchContentResult);

                            if (createHawksearchContentResult.HawksearchContent == null)
                                continue;

                            yield return createHawksearchContentResult.HawksearchContent;
                        }
                    }
                }
            }
        }
	}
}
