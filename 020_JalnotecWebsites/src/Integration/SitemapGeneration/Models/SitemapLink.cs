/*
 * An alternate-language link attached to a sitemap URL.
 */
namespace Jalnotec.Websites.Integration.SitemapGeneration.Models
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class SitemapLink
    {
        [XmlAttribute("rel")]
        public string Rel
        {
            // Rel is always "alternate". The empty setter lets XmlSerializer treat it as
            // read/write so that it gets written.
            get { return "alternate"; }
            set { }
        }

        [XmlAttribute("hreflang")]
        public string HrefLang { get; set; }

        [XmlAttribute("href")]
        public string Href { get; set; }
    }
}
