/*
 * One url entry of a sitemap, with location, last-modified, change frequency, priority and
 * optional alternate-language links.
 */
using System.Collections.Generic;

namespace Jalnotec.Websites.Integration.SitemapGeneration.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;

    [XmlType("url")]
    public class SitemapUrl
    {
        [XmlElement(ElementName = "loc")]
        [Required]
        public string Location { get; set; }

        [XmlElement(ElementName = "lastmod")]
        public string LastModified { get; set; }

        [XmlElement(ElementName = "changefreq")]
        public string ChangeFrequency { get; set; }

        [XmlElement(ElementName = "priority")]
        [Range(0, 1)]
        public double Priority { get; set; }

        /// <summary>
        /// A null list writes no link elements.
        /// </summary>
        [XmlElement("link", Namespace = "http://www.w3.org/1999/xhtml")]
        public List<SitemapLink> LanguageLinks { get; set; }
    }
}
