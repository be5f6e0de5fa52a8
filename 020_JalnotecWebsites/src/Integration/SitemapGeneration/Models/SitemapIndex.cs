/*
 * Root sitemapindex element in the sitemaps.org namespace, serialized as a plain list of Sitemap
 * entries.
 */
namespace Jalnotec.Websites.Integration.SitemapGeneration.Models
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    [XmlRoot("sitemapindex", Namespace = "http://www.sitemaps.org/schemas/sitemap/0.9")]
    public class SitemapIndex : List<Sitemap>, ISitemapFile
    {
        public SitemapIndex()
        {
        }
    }
}
