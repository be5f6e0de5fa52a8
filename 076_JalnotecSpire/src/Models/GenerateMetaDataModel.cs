/*
 * A plain property bag with a page URL, two flags, content text and a model name, and no logic.
 */
namespace Jalnotec.Spire.Models
{
    public class GenerateMetaDataModel
    {
        public string PageUrl { get; set; }
        public bool IsMetaDescription { get; set; }
        public bool Rewrite { get; set; }
        public string Content { get; set; }
        public string Model { get; set; }
    }
}
