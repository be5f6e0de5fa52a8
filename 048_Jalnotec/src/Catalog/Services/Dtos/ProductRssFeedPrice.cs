/*
 * Unit price, sale price and currency of a feed item, each kept as a string in the extension
 * namespace.
 */
using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    [XmlRoot(ElementName = "price", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
    public class ProductRssFeedPrice
    {
        /// <summary>
        /// Prices are strings, so any number formatting must happen before they are assigned, and
        /// the serializer writes them unchanged.
        /// </summary>
        [XmlElement(ElementName = "unitPrice", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string UnitPrice { get; set; }

        [XmlElement(ElementName = "salePrice", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string SalePrice { get; set; }

        [XmlElement(ElementName = "currency", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string Currency { get; set; }
    }
}
