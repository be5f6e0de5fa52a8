/*
 * Pipe input that pairs the order request with the XML node to parse into an item.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using System.Xml;

    public class CreatePunchOutOrderRequestItemOutParameter : PipeParameterBase
    {
        public PunchOutOrderRequest PunchOutOrderRequest { get; set; }

        public XmlNode XmlNode { get; set; }
    }
}
