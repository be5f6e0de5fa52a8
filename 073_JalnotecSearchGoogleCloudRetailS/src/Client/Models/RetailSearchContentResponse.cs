/*
 * Holds search results in Results. The list starts empty, so it is non-null unless replaced.
 */
using Google.Cloud.Retail.V2;
using Google.Protobuf;
using System.Collections.Generic;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class RetailSearchContentResponse
    {
        public ICollection<Google.Cloud.Retail.V2.SearchResponse.Types.SearchResult> Results { get; set; } = new List<Google.Cloud.Retail.V2.SearchResponse.Types.SearchResult>();
    }
}
