/*
 * Describes a stock element in the feed namespace, adding nothing to its inherited
 * property-with-location shape.
 */
using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    [XmlRoot(ElementName = "stock", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
    public class ProductRssFeedStock : ProductRssFeedPropertyWithLocation
    {
    }
}
