/*
 * Pipeline input for building one item-out record: the order request it will belong to and the XML
 * node holding its data.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using System.Xml;

namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    public class CreatePunchOutOrderRequestItemOutParameter : PipeParameterBase
    {
        public PunchOutOrderRequest PunchOutOrderRequest
        {
            get;
            set;
        }

        public XmlNode XmlNode
        {
            get;
            set;
        }
    }
}
