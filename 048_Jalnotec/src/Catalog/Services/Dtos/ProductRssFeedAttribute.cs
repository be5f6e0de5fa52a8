/*
 * One named attribute of a feed item, written as an XML element with the name as an attribute and
 * the value as element text.
 */
using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    [XmlRoot(ElementName = "attribute", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
    public class ProductRssFeedAttribute
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances when reading.
        /// </summary>
        public ProductRssFeedAttribute()
        {
        }

        public ProductRssFeedAttribute(string name, string text)
        {
            this.Name = name;
            this.Text = text;
        }

        [XmlAttribute(AttributeName = "name")]
        public string Name { get; set; }

        [XmlText]
        public string Text { get; set; }
    }
}
