/*
 * Base for feed values written as element text with a location attribute.
 */
using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    public abstract class ProductRssFeedPropertyWithLocation
    {
        public ProductRssFeedPropertyWithLocation()
        {
        }

        /// <summary>
        /// The derived classes declare no constructors, so they have only a parameterless one and
        /// must be filled through their properties.
        /// </summary>
        public ProductRssFeedPropertyWithLocation(string location, string text)
        {
            this.Location = location;
            this.Text = text;
        }

        [XmlAttribute(AttributeName = "location")]
        public string Location { get; set; }

        [XmlText]
        public string Text { get; set; }
    }
}
