using System.Collections.Generic;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Interfaces;
using System.Xml.Serialization;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models
{
    /// <remarks>
    /// Required a separate class for the root of a Sitemap Index to apply XML Sitemap Format restrictions for a sitemap index.
    /// </remarks>
    [XmlRoot("sitemapindex", Namespace = "http://www.sitemaps.org/schemas/sitemap/0.9")]
    public class SitemapIndex : List<Models.Sitemap>, ISitemapFile
    {
        /// <summary>
        /// The parameterless constructor is needed for XmlSerializer.
        /// </summary>
        public SitemapIndex()
        {
        }
    }
}
