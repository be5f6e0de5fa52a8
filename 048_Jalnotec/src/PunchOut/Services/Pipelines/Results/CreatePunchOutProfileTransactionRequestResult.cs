/*
 * Result of CreatePunchOutProfileTransactionRequest pairing an XmlDocument with the
 * PunchOutProfileTransactionRequest model from Jalnotec.PunchOut.Models, not a data entity.
 */
using System.Xml;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Models;

namespace Jalnotec.PunchOut.Services.Pipelines.Results
{
    public class CreatePunchOutProfileTransactionRequestResult : PipeResultBase
    {
        public XmlDocument XmlDocument { get; set; }

        public PunchOutProfileTransactionRequest PunchOutProfileTransactionRequest { get; set; }
    }
}
