using System.Collections.Generic;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models;
using System.Xml.Serialization;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Interfaces
{
    /// <remarks>
    /// Required a separate class for the root of a Sitemap to apply XML Sitemap Format restrictions for a sitemap.
    /// </remarks>
    [XmlRoot("urlset", Namespace = "http://www.sitemaps.org/schemas/sitemap/0.9")]
    public class SitemapUrlSet : List<SitemapUrl>, ISitemapFile
    {
        /// <summary>
        /// The parameterless constructor is needed for XmlSerializer.
        /// </summary>
        public SitemapUrlSet()
        {
        }

        public SitemapUrlSet(List<SitemapUrl> urls)
        {
            // A null list yields an empty urlset instead of throwing.
            this.AddRange(urls ?? new List<SitemapUrl>());
        }
    }
}
