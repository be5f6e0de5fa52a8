/*
 * Root urlset element in the sitemaps.org namespace, a plain list of SitemapUrl entries.
 */
namespace Jalnotec.Websites.Integration.SitemapGeneration.Models
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot("urlset", Namespace = "http://www.sitemaps.org/schemas/sitemap/0.9")]
    public class SitemapUrlSet : List<SitemapUrl>, ISitemapFile
    {
        public SitemapUrlSet()
        {
        }

        public SitemapUrlSet(List<SitemapUrl> urls)
        {
            // A null argument gives an empty set instead of an exception.
            this.AddRange(urls ?? new List<SitemapUrl>());
        }
    }
}
