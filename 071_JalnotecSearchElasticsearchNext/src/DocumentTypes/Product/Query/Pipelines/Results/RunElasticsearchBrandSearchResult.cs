/*
 * Carries the brand search pipeline's state. The initialization pipe stores the index type, client
 * and query builder, and RunSharedBrandSearch reads them and sets BrandSearchResult.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunElasticsearchBrandSearchResult : PipeResultBase
    {
        public Type IndexType { get; set; }

        public IElasticsearchClient SearchClient { get; set; }

        public IElasticsearchQueryBuilder SearchQueryBuilder { get; set; }

        public List<string> ExactMatchFields { get; set; }

        public List<string> PrefixMatchFields { get; set; }

        public List<string> FuzzyMatchFields { get; set; }

        public FormProductFilterResult FormProductFilterResult { get; set; }

        public SearchGeneralSettings SearchGeneralSettings { get; set; }

        /// <summary>
        /// Starts non-null, so readers get an empty result if no pipe replaces it.
        /// </summary>
        public BrandSearchResult BrandSearchResult { get; set; } = new BrandSearchResult();
    }
}
