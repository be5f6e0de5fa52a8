/*
 * Input to NorsaViaSearchSearchClient.SearchAsync. Website, language and project id are sent next
 * to the wrapped SearchRequest, which is serialized as it stands.
 */
using Google.Cloud.Retail.V2;
using Jalnotec.Search.Hawksearch;


namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class RetailSearchProductRequest
    {
        public string Website { get; set; }
        public string Language { get; set; }
        public string VelvoniaProjectId { get; set; }
        public SearchRequest SearchRequest { get; set; }
    }
}
