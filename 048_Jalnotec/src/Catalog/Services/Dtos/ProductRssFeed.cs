using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    /// <summary>
    /// The product feed's root element: an RSS 2.0 document whose p prefix names the namespace of
    /// the feed's own elements.
    /// </summary>
    [XmlRoot(ElementName = "rss")]
    public class ProductRssFeed
    {
        [XmlElement(ElementName = "channel")]
        public ProductRssFeedChannel Channel { get; set; }

        [XmlAttribute(AttributeName = "version")]
        public string Version { get; set; }

        [XmlAttribute(AttributeName = "p", Namespace = "http://www.w3.org/2000/xmlns/")]
        public string P { get; set; }
    }
}
