/*
 * Builds the filter half of a content search and stores it in result.Filter, which PerformSearch
 * applies without scoring. A document passes only if its website, language, device type and
 * persona match the current SiteContext and its content key is not among the restricted pages. It
 * must also have a pageId, and that pageId must not be one of the restricted spire sandwich pages.
 */
using System.Linq;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Results;
using Jalnotec.Search.Shared.DocumentTypes.Content.Query;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class FormFilter : IPipe<RunContentSearchParameter, RunContentSearchResult>
    {
        private readonly IContentPageFilterService contentPageFilterService;
        private readonly IElasticsearchQueryBuilder elasticsearchQueryBuilder;
        private readonly ISpireContentPageFilterService spireContentPageFilterService;

        public FormFilter(IContentPageFilterService contentPageFilterService, IElasticsearchQueryBuilder elasticsearchQueryBuilder, ISpireContentPageFilterService spireContentPageFilterService)
        {
            this.contentPageFilterService = contentPageFilterService;
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            this.spireContentPageFilterService = spireContentPageFilterService;
        }

        /// <summary>
        /// Order 300 places this after FormQuery and before PerformSearch, which reads
        /// result.Filter.
        /// </summary>
        public int Order { get; } = 300;

        public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
        {
            var jalnotecNonSpirePageIds = contentPageFilterService.GetRestrictedPages();
            var spireSandwichPageIds = spireContentPageFilterService.GetRestrictedPages();

            var siteContext = SiteContext.Current;

            // This clause is built with exclude: false; the page ids are excluded by the ! applied
            // to specialPageExcludeQuery below.
            var spireSandwichPageIdExcludeQuery = this.elasticsearchQueryBuilder.MakeFieldMultivalueQuery<ElasticsearchContent>(nameof(ElasticsearchContent.PageId).ToCamelCase(), 
                spireSandwichPageIds.Select(o => o.Id.ToString()), 
                exclude: false);
            // A document counts as special if it has no pageId at all or if its pageId is a spire
            // sandwich page. The null check drops the page id clause whenever the builder returns
            // none.
            var specialPageExcludeQuery = this.elasticsearchQueryBuilder.MakeBooleanQuery(new[] {
                this.elasticsearchQueryBuilder.MakeBooleanNotQuery(new[] {
                    this.elasticsearchQueryBuilder.MakeFieldExistsQuery<ElasticsearchContent>(nameof(ElasticsearchContent.PageId).ToCamelCase())
                }.ToList(), Operation.And),
                spireSandwichPageIdExcludeQuery
            }.Where(o => o != null).ToList(), Operation.Or);

            // The && and ! operators on QueryContainer combine these clauses into one bool query.
            // For example, a document for the current website, language, device and persona passes
            // if its pageId is a non-sandwich page and its content key is outside the restricted
            // list. The same document without a pageId is removed.
            result.Filter = this.elasticsearchQueryBuilder.MakeTermQuery(nameof(ElasticsearchContent.WebsiteId), siteContext.WebsiteDto.Id)
                            && this.elasticsearchQueryBuilder.MakeTermQuery(nameof(ElasticsearchContent.LanguageId), siteContext.LanguageDto.Id)
                            && this.elasticsearchQueryBuilder.MakeTermQuery(nameof(ElasticsearchContent.DeviceType), siteContext.DeviceType)
                            && this.elasticsearchQueryBuilder.MakeTermQuery(nameof(ElasticsearchContent.PersonaId), siteContext.PersonaDto.Id)
                            && !this.elasticsearchQueryBuilder.MakeTermsQuery("ContentKey", jalnotecNonSpirePageIds)
                            && !specialPageExcludeQuery;

            return result;
        }
    }
}
