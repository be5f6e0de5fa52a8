/*
 * Carries an XmlDocument and a PunchOutOrderRequest entity, each null until a pipe assigns it.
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
