/*
 * Search request sent to Hawksearch. It carries the keyword or query, paging and sorting choices,
 * selected facets, field and facet overrides, visitor data, ranking feature switches and preview
 * settings.
 */
using System.Collections.Generic;

namespace Jalnotec.Search.Hawksearch
{
    public class SearchRequest
    {
        public string ClientGuid { get; set; }

        public string Keyword { get; set; }

        public string CustomUrl { get; set; }

        public int PageNo { get; set; }

        /// <summary>
        /// Nullable, so the page size can be left unset on a request.
        /// </summary>
        public int? MaxPerPage { get; set; }

        public string PaginationSetCode { get; set; }

        public string SortBy { get; set; }

        public string SortingSetCode { get; set; }

        public string SearchWithin { get; set; }

        /// <summary>
        /// Maps each facet name to the values selected for it.
        /// </summary>
        public Dictionary<string, string[]> FacetSelections { get; set; }

        public string[] FacetOverride { get; set; }

        public string[] FieldOverride { get; set; }

        public HawksearchClientData ClientData { get; set; }

        public bool IsInPreview { get; set; }

        public string ExplainDocId { get; set; }

        public HawksearchSmartBar SmartBar { get; set; }
        
        public bool Is100CoverageTurnedOn { get; set; }

        public string Query { get; set; }
    }
}
