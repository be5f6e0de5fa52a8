/*
 * Carries the brand search pipeline's state between pipes: the index type, client and query
 * builder set at Order 100, and the brand results stored at Order 200.
 */
namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product.Query.Pipelines.Results
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public class RunElasticsearchBrandSearchResult : PipeResultBase
    {
        #region Public Properties

        public Type IndexType { get; set; }

        public IElasticsearchClient SearchClient { get; set; }

        public IElasticsearchQueryBuilder SearchQueryBuilder { get; set; }

        public List<string> ExactMatchFields { get; set; }

        public List<string> PrefixMatchFields { get; set; }

        public List<string> FuzzyMatchFields { get; set; }

        public FormProductFilterResult FormProductFilterResult { get; set; }

        public SearchGeneralSettings SearchGeneralSettings { get; set; }

        /// <summary>
        /// Starts as an empty BrandSearchResult, so reading it before the shared search runs gives
        /// an empty object rather than null.
        /// </summary>
        public BrandSearchResult BrandSearchResult { get; set; } = new BrandSearchResult();

        #endregion
    }
}
