/*
 * Result of CreatePunchOutOrderRequest holding both an XmlDocument and the PunchOutOrderRequest
 * entity, so the two travel together.
 */
using System.Xml;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CreatePunchOutOrderRequestResult : PipeResultBase
    {
        public XmlDocument XmlDocument { get; set; }

        public PunchOutOrderRequest PunchOutOrderRequest { get; set; }
    }
}
