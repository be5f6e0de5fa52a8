/*
 * One entry of a sitemap index, holding a location and a last-modified stamp serialized as loc and
 * lastmod.
 */
namespace Jalnotec.Websites.Integration.SitemapGeneration.Models
{
    using System;
    using System.Xml.Serialization;

    [XmlType("sitemap")]
    public class Sitemap
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor.
        /// </summary>
        public Sitemap()
        {
        }

        public Sitemap(Uri location)
        {
            if (location == null)
            {
                throw new ArgumentNullException("location");
            }

            this.Location = location.AbsoluteUri;
            // Local time with its UTC offset appended.
            this.LastModified = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
        }

        [XmlElement(ElementName = "loc")]
        public string Location { get; set; }

        [XmlElement(ElementName = "lastmod")]
        public string LastModified { get; set; }
    }
}
