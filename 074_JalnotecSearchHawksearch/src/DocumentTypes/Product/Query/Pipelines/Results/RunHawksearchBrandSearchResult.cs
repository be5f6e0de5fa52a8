/*
 * Carries state between the brand-search pipes. BrandSearchResult starts as an empty instance, and
 * RunSharedBrandSearch replaces it with the shared search output. IndexType, SearchClient and
 * SearchQueryBuilder are filled by the initializing pipe before they are read.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunHawksearchBrandSearchResult : PipeResultBase
    {
        /// <summary>
        /// Initialized so the property is never null before a pipe assigns it.
        /// </summary>
        public BrandSearchResult BrandSearchResult { get; set; } = new BrandSearchResult();
        public Type IndexType { get; set; }
        public IHawksearchClient SearchClient { get; set; }
        public IHawksearchQueryBuilder SearchQueryBuilder { get; set; }

        public List<string> ExactMatchFields { get; set; }
        public List<string> PrefixMatchFields { get; set; }
        public List<string> FuzzyMatchFields { get; set; }
        public FormProductFilterResult FormProductFilterResult { get; set; }
        public SearchGeneralSettings SearchGeneralSettings { get; set; }
    }
}
