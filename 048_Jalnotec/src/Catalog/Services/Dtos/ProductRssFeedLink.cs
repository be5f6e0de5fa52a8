/*
 * Item link with a location attribute, with all its members inherited from
 * ProductRssFeedPropertyWithLocation.
 */
using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    [XmlRoot(ElementName = "link")]
    public class ProductRssFeedLink : ProductRssFeedPropertyWithLocation
    {
    }
}
