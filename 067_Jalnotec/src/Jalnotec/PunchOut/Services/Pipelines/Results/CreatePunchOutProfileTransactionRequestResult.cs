/*
 * Carries an XmlDocument alongside a PunchOutProfileTransactionRequest model from the PunchOut
 * models namespace, both null until set by pipes.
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
