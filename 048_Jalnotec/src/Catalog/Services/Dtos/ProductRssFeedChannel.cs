/*
 * Top-level channel of the product feed, holding the title, link, description and list of items.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    [XmlRoot(ElementName = "channel")]
    public class ProductRssFeedChannel
    {
        [XmlElement(ElementName = "title")]
        public string Title { get; set; }

        [XmlElement(ElementName = "link")]
        public string Link { get; set; }

        [XmlElement(ElementName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// With XmlElement on a list, each entry is written as a repeated item element directly
        /// inside the channel, with no wrapper element.
        /// </summary>
        [XmlElement(ElementName = "item")]
        public List<ProductRssFeedItem> Item { get; set; }
    }
}
