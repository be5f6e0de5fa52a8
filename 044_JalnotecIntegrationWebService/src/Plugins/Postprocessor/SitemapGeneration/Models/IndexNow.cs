/*
 * Carries a host, a key, the key's location and an array of URLs as one IndexNow-shaped payload.
 */
namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.SitemapGeneration.Models
{
    public class IndexNow
    {
        public string Host { get; set; }

        public string Key { get; set; }

        public string KeyLocation { get; set; }

        public string[] UrlList { get; set; }
    }
}
