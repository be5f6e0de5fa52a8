/*
 * Describes one feed item for XmlSerializer through plain string fields, lists written as repeated
 * elements, nested price and extension objects, and a category exposed as CDATA. Most elements sit
 * in the feed's extension namespace, while title, guid, pubDate, description and category stay
 * unqualified. Callers fill CategoryString, and the Category property converts it on the way out
 * and back on the way in.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    [XmlRoot(ElementName = "item")]
    public class ProductRssFeedItem
    {
        [XmlElement(ElementName = "title")]
        public string Title { get; set; }

        [XmlElement(ElementName = "link", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public List<ProductRssFeedLink> Link { get; set; }

        [XmlElement(ElementName = "guid")]
        public string Guid { get; set; }

        [XmlElement(ElementName = "imageLink", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string ImageLink { get; set; }

        [XmlElement(ElementName = "pubDate")]
        public string PubDate { get; set; }

        [XmlElement(ElementName = "description")]
        public string Description { get; set; }

        /// <summary>
        /// The serializer ignores this property, so the category is written only through Category,
        /// as CDATA.
        /// </summary>
        [XmlIgnore]
        public List<string> CategoryString { get; set; }

        /// <summary>
        /// The getter wraps just the first CategoryString entry, so at most one category element is
        /// written even when the list holds more, and each read builds a new XmlDocument and list.
        /// The setter copies the Value of every section back into CategoryString when
        /// deserializing.
        /// </summary>
        [XmlElement("category")]
        public List<XmlCDataSection> Category
        {
            get => new List<XmlCDataSection>()
                {
                    new XmlDocument().CreateCDataSection(this.CategoryString.FirstOrDefault())
                };
            set => this.CategoryString = value.Select(r => r.Value).ToList();
        }

        [XmlElement(ElementName = "brand", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string Brand { get; set; }

        /// <summary>
        /// Element names for nested list entries come from these XmlElement attributes, not from
        /// the XmlRoot on the entry class, which applies only when that class is serialized on its
        /// own.
        /// </summary>
        [XmlElement(ElementName = "inStock", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public List<ProductRssFeedInStock> InStock { get; set; }

        [XmlElement(ElementName = "stock", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public List<ProductRssFeedStock> Stock { get; set; }

        [XmlElement(ElementName = "recommend", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public List<ProductRssFeedRecommend> Recommend { get; set; }

        [XmlElement(ElementName = "tags", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string Tags { get; set; }

        [XmlElement(ElementName = "recommended", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string Recommended { get; set; }

        [XmlElement(ElementName = "b2bExtension", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public ProductRssFeedExtension Extension { get; set; }

        [XmlElement(ElementName = "attribute", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public List<ProductRssFeedAttribute> Attributes { get; set; }

        [XmlElement(ElementName = "variant", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public List<ProductRssFeedVariant> Variants { get; set; }

        [XmlElement(ElementName = "price", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public ProductRssFeedPrice Price { get; set; }

        [XmlElement(ElementName = "start", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string Start { get; set; }

        [XmlElement(ElementName = "end", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string End { get; set; }
    }
}
