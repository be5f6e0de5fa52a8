/*
 * Wraps a segment id string as an item's extension element, with segmentId placed in the feed's
 * extension namespace.
 */
using System.Xml.Serialization;

namespace Jalnotec.Catalog.Services.Dtos
{
    [XmlRoot(ElementName = "b2bExtension", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
    public class ProductRssFeedExtension
    {
        public ProductRssFeedExtension()
        {
        }

        /// <summary>
        /// The argument goes straight into SegmentId with no formatting or checks.
        /// </summary>
        public ProductRssFeedExtension(string segments)
        {
            this.SegmentId = segments;
        }

        [XmlElement(ElementName = "segmentId", Namespace = "http://world.episerver.com/feeds/EpiserverRSS20.xsd")]
        public string SegmentId { get; set; }
    }
}
