/*
 * Result of a product create call. NorsaViaSearchProductClient fills it by deserializing the reply
 * body, or builds it itself on failure. Operation uses the Google long-running import operation
 * type.
 */
using Google.Cloud.Retail.V2;
using Google.LongRunning;
using System.Net.Http;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class GoogleCloudRetailProductsResponse
    {
        public bool Success { get; set; }
        public string Title { get; set; }
        public string Status { get; set; }
        public string Type { get; set; }
        public string Detail { get; set; }
        /// <summary>
        /// Set by NorsaViaSearchProductClient only when it returns early on a non-400 failure
        /// status.
        /// </summary>
        public HttpResponseMessage HttpResponse { get; set; }
        public Operation<ImportProductsResponse, ImportMetadata> Operation { get; set; }
    }
}
