using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models
{
    [XmlType("url")]
    public class SitemapUrl
    {
        /// <summary>
        /// Absolute URL to the specific page of the website.
        /// </summary>
        /// <remarks>
        /// Required property.
        ///
        /// XML Namespace is inferred from parent root element.
        /// </remarks>
        [Required]
        [XmlElement(ElementName = "loc")]
        public string Location { get; set; }

        /// <summary>
        /// The time and date that a page was last modified on a website.
        /// </summary>
        /// <remarks>
        /// Can be read by search engines to determine whether a page needs to be revisited, and improves the efficiency of crawling.
        ///
        /// Be consistent with how the time and date is formatted, to prevent inaccuracies when recording the time & date.
        ///
        /// Use ToString("yyyy-MM-ddTHH:mm:sszzz") for formatting.
        ///
        /// Optional property.
        ///
        /// XML Namespace is inferred from parent root element.
        /// </remarks>
        [XmlElement(ElementName = "lastmod")]
        public string LastModified { get; set; }

        /// <summary>
        /// A hint to the search engines to indictate how frequently a webpage is updated.
        /// </summary>
        /// <remarks>
        /// It is more useful for the search engines to crawl a lot of content that changes All time, and to dealy
        /// their visits to content that does not change Never.
        ///
        /// Be consistent and realistic about the value placed within this property to prevent it from becoming a useless value.
        ///
        /// Optional property.
        ///
        /// XML Namespace is inferred from parent root element.
        /// </remarks>
        [XmlElement(ElementName = "changefreq")]
        public string ChangeFrequency { get; set; }

        /// <summary>
        /// The priority that a webpage has compared to other websites on a website (between 0.0 and 1.0).
        /// </summary>
        /// <remarks>
        ///
        /// This is a suggestion of the priority to provide to search engines.
        /// It is recommended that the relative priority of the webpage to be distributed appropriately.
        ///
        /// A page with a priority of 1.0 will be considered MORE important than a page with a priority of 0.1.
        /// Be consistent and realistic about the value placed within this property to prevent it from becoming a useless value.
        ///
        /// Optional property.
        ///
        /// XML Namespace is inferred from parent root element.
        ///
        /// </remarks>
        [Range(0, 1)]
        [XmlElement(ElementName = "priority")]
        public double Priority { get; set; }

        /// <summary>
        /// Hreflang tags essentially are small text strings that search engines use
        /// to determine which pages they’ll show in their results based on
        /// the language and geographic location of visitors who perform text searches.
        /// </summary>
        [XmlElement("link", Namespace = "http://www.w3.org/1999/xhtml")]
        public List<SitemapLink> LanguageLinks { get; set; }
    }
}
