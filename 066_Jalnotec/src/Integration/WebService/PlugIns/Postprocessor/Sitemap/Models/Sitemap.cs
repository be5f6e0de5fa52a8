using System;
using System.Xml.Serialization;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models
{
    /// <remarks>
    /// https://www.sitemaps.org/protocol.html#index
    /// </remarks>
    [XmlType("sitemap")]
    public class Sitemap
    {
        public Sitemap()
        {
        }

        /// <remarks>
        /// Add the ability to create an initial sitemap that will house more individual sitemaps.
        /// This initial sitemap called the Sitemap Index, will typically be split by general categories like Product, Category, Brand, and Static.
        /// <example>
        /// https://domain.com/sitemap.xml -> Sitemap Index (sitemapindex)
        /// https://domain.com/sitemap_product.xml -> Sitemap
        /// https://domain.com/sitemap_category.xml -> Sitemap
        /// https://domain.com/sitemap_brand.xml -> Sitemap
        /// https://domain.com/sitemap_static.xml -> Sitemap
        /// </example>
        /// </remarks>
        public Sitemap(Uri location)
        {
            // A location is required because the loc element is mandatory in a sitemap index
            // entry.
            if (location == null)
            {
                throw new ArgumentNullException("location");
            }

            // AbsoluteUri gives the fully escaped absolute form. Passing a relative Uri makes this
            // throw InvalidOperationException.
            Location = location.AbsoluteUri;
            // DateTime.UtcNow formatted with zzz shows the machine's local offset, not +00:00. For
            // example, on a UTC-5 server the output ends in -05:00 while the clock time is UTC.
            LastModified = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:sszzz");
        }

        /// <summary>
        /// Absolute URL to the specific page of the website.
        /// </summary>
        /// <remarks>
        /// Required property.
        ///
        /// XML Namespace is inferred from parent root element.
        /// </remarks>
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
        /// Use ToString("yyyy-MM-ddTHH:mm:sszzz") for formatting date.
        ///
        /// Optional property.
        ///
        /// XML Namespace is inferred from parent root element.
        /// </remarks>
        [XmlElement(ElementName = "lastmod")]
        public string LastModified { get; set; }
    }
}
