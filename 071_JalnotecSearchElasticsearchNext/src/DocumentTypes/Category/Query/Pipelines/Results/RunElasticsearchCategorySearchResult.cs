/*
 * Carries state between the pipes of a category search: the final CategorySearchResult, plus an
 * index type, client, query builder and category mapper that one pipe can set for later pipes.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.ElasticsearchNext.Utilities;
using System;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Results
{
    public class RunElasticsearchCategorySearchResult : PipeResultBase
    {
        public CategorySearchResult CategorySearchResult { get; set; }

        public Type IndexType { get; set; }

        public IElasticsearchClient SearchClient { get; set; }

        public IElasticsearchQueryBuilder SearchQueryBuilder { get; set; }

        public IElasticsearchCategoryMapper SearchCategoryMapper { get; set; }
    }
}
