using Google.Cloud.Retail.V2;
using Google.Protobuf;
using System;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    /// <summary>
    /// Both members start non-null. The commerce search client fills only SearchResponse and leaves
    /// RetailSearchResponse at its empty default.
    /// </summary>
    public class ProductSearchResponse
    {
        public Google.Cloud.Retail.V2.SearchResponse RetailSearchResponse { get; set; } = new Google.Cloud.Retail.V2.SearchResponse();
        public SearchResponse SearchResponse { get; set; } = new();
    }

    /// <summary>
    /// The plain model that the commerce search JSON is deserialised into. Initial values make
    /// missing JSON fields empty rather than null, but an explicit JSON null still overwrites them.
    /// </summary>
    public class SearchResponse
    {
        public long TotalSize { get; set; }

        /// <summary>
        /// Results reuse the retail protobuf result type inside this otherwise plain model.
        /// </summary>
        public Google.Cloud.Retail.V2.SearchResponse.Types.SearchResult[] Results { get; set; } = Array.Empty<Google.Cloud.Retail.V2.SearchResponse.Types.SearchResult>();
        public string[] AppliedControls { get; set; } = Array.Empty<string>();


        public Google.Cloud.Retail.V2.SearchRequest.Types.BoostSpec.Types.ConditionBoostSpec[] InvalidConditionBoostSpecs { get; set; } = Array.Empty<Google.Cloud.Retail.V2.SearchRequest.Types.BoostSpec.Types.ConditionBoostSpec>();

        public string CorrectedQuery { get; set; } = string.Empty;

        /// <summary>
        /// Experiment metadata returned in the search response. For example default offerings /variants, control, treatment, etc
        /// </summary>
        public ExperimentInfo[] ExperimentInfo { get; set; } = Array.Empty<ExperimentInfo>();
        public Facet[] Facets { get; set; } = Array.Empty<Facet>();

        /// <summary>
        /// A unique search token. This should be included in the use event logs resulting from this search,
        /// which enables accurate attribution of search model performance.
        /// </summary>
        public string AttributionToken { get; set; } = string.Empty;

        /// <summary>
        /// Query expansion information for the returned results.
        /// </summary>
        public Google.Cloud.Retail.V2.SearchResponse.Types.QueryExpansionInfo QueryExpansionInfo { get; set; } = new Google.Cloud.Retail.V2.SearchResponse.Types.QueryExpansionInfo();

        /// <summary>
        /// The URI of a customer-defined redirect page. If redirect action is triggered, no search is performed, and only redirect_uri and attribution_token are set in the response.
        /// </summary>
        public string RedirectUri { get; set; } = string.Empty;

        /// <summary>
        /// A token that can be sent as <see cref="SearchRequest.PageToken"/> to retrieve the next page. If this
        /// field is omitted, there are no subsequent pages.
        /// </summary>
        public string NextPageToken { get; set; } = string.Empty;
    }

    public class Facet
    {
        public string Key { get; set; }
        /// <summary>
        /// Values has no initial value and is null when the JSON omits it.
        /// </summary>
        public FacetValues[] Values { get; set; }
    }

    public class FacetValues
    {
        public string Value { get; set; }
        public long Count { get; set; }
    }
}
