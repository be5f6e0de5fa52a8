/*
 * Result of CreatePunchOutSession pairing an XmlDocument with the PunchOutSession entity; both
 * start null.
 */
using System.Xml;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CreatePunchOutSessionResult : PipeResultBase
    {
        public XmlDocument XmlDocument { get; set; }

        public PunchOutSession PunchOutSession { get; set; }
    }
}
