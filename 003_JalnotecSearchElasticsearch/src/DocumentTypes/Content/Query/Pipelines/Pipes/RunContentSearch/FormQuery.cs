/*
 * Builds the scoring half of a content search into result.Query. The user's text is matched across
 * title, body, meta description and meta keywords, either as cross-field terms or as a phrase
 * prefix. A clause on contentKey against 0 is then joined with And. The last argument of that
 * clause follows the per-request SpireContent flag.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Results;
using Nest;
using Jalnotec.Core.Interfaces.Plugins.Caching;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Pipes.RunContentSearch
{
    public sealed class FormQuery : IPipe<RunContentSearchParameter, RunContentSearchResult>
    {
        private readonly IElasticsearchQueryBuilder elasticsearchQueryBuilder;
        private readonly IPerRequestCacheManager perRequestCacheManager;

        public FormQuery(IElasticsearchQueryBuilder elasticsearchQueryBuilder, IPerRequestCacheManager perRequestCacheManager)
        {
            this.elasticsearchQueryBuilder = elasticsearchQueryBuilder;
            this.perRequestCacheManager = perRequestCacheManager;
        }

        /// <summary>
        /// Order 200 runs this before FormFilter and PerformSearch; PerformSearch combines
        /// result.Query with the filter.
        /// </summary>
        public int Order { get; } = 200;

        public RunContentSearchResult Execute(IUnitOfWork unitOfWork, RunContentSearchParameter parameter, RunContentSearchResult result)
        {
            // Both multi-match queries search these same four fields, and the empty list below
            // excludes no result fields.
            var contentFullTextResultFields = new List<string> {
                nameof(ElasticsearchContent.Title),
                nameof(ElasticsearchContent.Body),
                nameof(ElasticsearchContent.MetaDescription),
                nameof(ElasticsearchContent.MetaKeywords)
            };
            var contentFullTextExcludeResultFields = new List<string>();

            // cross_fields treats the four fields as one combined field, so for the query pump
            // housing a page with pump in its title and housing in its body can match. Operator.Or
            // lets any single term match.
            var contentExactMatchMultiMatchQuery = this.elasticsearchQueryBuilder.MakeMultimatchQuery(typeof(Jalnotec.Data.Entities.Content), parameter.Query,
                "braretiaQueryAnalyzer",
                Operator.Or,
                useExactSearch: false,
                searchableFields: contentFullTextResultFields, excludeResultFields: contentFullTextExcludeResultFields, textQueryType: TextQueryType.CrossFields);

            // phrase_prefix matches the text as a phrase whose last term is a prefix, so pump hou
            // can match pump housing. maxExpansions caps that prefix at 100 candidate terms, and
            // Query_Prefix names the hits this query matched.
            var contentPrefixMatchMultiMatchQuery = this.elasticsearchQueryBuilder.MakeMultimatchQuery(typeof(Jalnotec.Data.Entities.Content), parameter.Query,
                "braretiaLowercaseAnalyzer",
                Operator.Or,
                useExactSearch: false, 
                searchableFields: contentFullTextResultFields, excludeResultFields: contentFullTextExcludeResultFields, textQueryType: TextQueryType.PhrasePrefix, maxExpansions: 100, queryName: "Query_Prefix");

            // Or lets a document match through either query, so a partly typed last word still
            // returns results.
            var contentExactMatchBooleanQuery = this.elasticsearchQueryBuilder.MakeBooleanQuery(new List<QueryContainer>
            {
                contentExactMatchMultiMatchQuery,
                contentPrefixMatchMultiMatchQuery
            }, Operation.Or);

            QueryContainer excludeSpecialPageTypeQuery;
            // The two branches differ only in the final boolean passed to MakeFieldQuery, which is
            // chosen by the SpireContent value cached for this request.
            if (this.perRequestCacheManager.Get<bool>("SpireContent"))
            {
                excludeSpecialPageTypeQuery = this.elasticsearchQueryBuilder.MakeFieldQuery("ContentKey".ToCamelCase(), "0", FieldMatch.DoesNotMatch, false);
            }
            else
            {
                excludeSpecialPageTypeQuery = this.elasticsearchQueryBuilder.MakeFieldQuery("ContentKey".ToCamelCase(), "0", FieldMatch.DoesNotMatch, true);
            }
            result.Query = this.elasticsearchQueryBuilder.MakeBooleanQuery(new List<QueryContainer>
            {
                contentExactMatchBooleanQuery,
                excludeSpecialPageTypeQuery
            }, Operation.And);

            return result;
        }
    }
}
