/*
 * Maps one variant element of the product RSS feed for XML serialization. All serialized members
 * share the feed namespace, and the nested price and attribute types carry their own element
 * mappings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    [XmlRoot(ElementName = "variant", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
    public class ProductRssFeedVariant
    {
        [XmlElement(ElementName = "sku", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string Sku { get; set; }

        /// <summary>
        /// An XmlElement on a list writes each attribute as its own repeated attribute element
        /// directly under variant, with no wrapping list element.
        /// </summary>
        [XmlElement(ElementName = "attribute", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public List<ProductRssFeedAttribute> Attributes { get; set; }

        [XmlElement(ElementName = "imageLink", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string ImageLink { get; set; }

        [XmlElement(ElementName = "stock", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string Stock { get; set; }

        [XmlElement(ElementName = "price", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public ProductRssFeedPrice Price { get; set; }

        /// <summary>
        /// Brand is skipped by the XML serializer in both directions, so it lives only in memory.
        /// </summary>
        [XmlIgnore]
        public string Brand { get; set; }
    }
}
