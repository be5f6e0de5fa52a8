/*
 * Pairs the AttributesConfig to write with the website, language and project id sent alongside it.
 */
using Google.Cloud.Retail.V2;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class UpdateAttributesConfigRequest
    {
        public string Website { get; set; }
        public string Language { get; set; }
        public string VelvoniaProjectId { get; set; }
        public AttributesConfig AttributesConfig { get; set; }
    }
}
