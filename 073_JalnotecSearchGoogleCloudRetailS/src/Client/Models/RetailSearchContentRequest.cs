/*
 * Wraps a single SearchRequest for a content search.
 */
using Google.Cloud.Retail.V2;
using Jalnotec.Search.Hawksearch;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class RetailSearchContentRequest
    {
        public SearchRequest SearchRequest { get; set; }
    }
}
