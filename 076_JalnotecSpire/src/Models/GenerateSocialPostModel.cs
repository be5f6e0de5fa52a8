/*
 * A plain property bag holding a page URL, platform, prompt and model name, with no logic.
 */
namespace Jalnotec.Spire.Models
{
    public class GenerateSocialPostModel
    {
        public string PageUrl { get; set; }
        public string Platform { get; set; }
        public string Prompt { get; set; }
        public string Model { get; set; }
    }
}
