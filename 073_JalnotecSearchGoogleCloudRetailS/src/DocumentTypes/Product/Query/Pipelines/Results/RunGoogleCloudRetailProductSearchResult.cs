/*
 * Shared state passed between the pipes of a Google Cloud Retail product search. The initializing
 * pipe sets the index type and collaborators, and the search pipe reads them and stores the final
 * ProductSearchResult.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query;
using System;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Query.Pipelines.Results
{
    public class RunGoogleCloudRetailProductSearchResult : PipeResultBase
    {
        public Type IndexType { get; set; }

        /// <summary>
        /// Forwarded unchanged into the shared search parameter by
        /// RunGoogleCloudRetailProductSearch.
        /// </summary>
        public bool EnableNgram { get; set; }
        public bool EnableProductNumberTiebreaker { get; set; }

        public IGoogleCloudRetailSharedSearchClient SearchClient { get; set; }

        public IGoogleCloudRetailSearchQueryBuilder SearchQueryBuilder { get; set; }

        public IGoogleCloudRetailSharedSearchProductMapper SharedSearchProductMapper { get; set; }

        public ProductSearchResult ProductSearchResult { get; set; }

        public IProductSearchFacetProcessor ProductSearchFacetProcessor { get; set; }
        
    }
}
