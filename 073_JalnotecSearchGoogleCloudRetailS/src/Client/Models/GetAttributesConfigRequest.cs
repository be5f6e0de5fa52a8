/*
 * Carries website, language and project id for reading an attributes config.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.Client.Models
{
    public class GetAttributesConfigRequest
    {
        public string Website { get; set; }
        public string Language { get; set; }
        public string VelvoniaProjectId { get; set; }
    }
}
