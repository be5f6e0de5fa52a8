/*
 * Recommendation value with a location attribute, with all its members inherited from
 * ProductRssFeedPropertyWithLocation.
 */
using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    [XmlRoot(ElementName = "recommend", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
    public class ProductRssFeedRecommend : ProductRssFeedPropertyWithLocation
    {
    }
}
