using System;
using System.Xml.Serialization;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.Sitemap.Models
{
    /// <summary>
    /// The serializer writes this element in the XHTML namespace set on the LanguageLinks property
    /// of SitemapUrl.
    /// </summary>
    [Serializable]
    public class SitemapLink
    {
        /// <summary>
        /// Defines the relation between the URL attribute and the current document
        /// </summary>
        [XmlAttribute("rel")]
        public string Rel
        {
            get
            {
                // The value is fixed at "alternate". The empty setter exists so XmlSerializer will
                // emit the attribute, since read-only properties are skipped; values read in are
                // discarded.
                return "alternate";
            }
            set 
            { 

            }
        }

        /// <summary>
        /// Language of the alternate page.
        /// </summary>
        [XmlAttribute("hreflang")]
        public string HrefLang { get; set; }

        /// <summary>
        /// Absolute URL to the specific page of the website.
        /// </summary>
        [XmlAttribute("href")]
        public string Href { get; set; }
    }
}
