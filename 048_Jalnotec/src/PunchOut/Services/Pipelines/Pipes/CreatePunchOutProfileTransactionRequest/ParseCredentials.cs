/*
 * Builds the PunchOutProfileTransactionRequest model from the From and Sender credentials in the
 * cXML header, reading the document placed on the result by the Order 100 pipe. Unlike the order
 * request and session pipes, it reads no To identity and inserts nothing into the unit of work, so
 * the model lives only on the result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Models;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutProfileTransactionRequest
{
    public sealed class ParseCredentials : IPipe<CreatePunchOutProfileTransactionRequestParameter, CreatePunchOutProfileTransactionRequestResult>
    {
        private readonly IXmlHelper xmlHelper;

        public ParseCredentials(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 200;
            }
        }

        public CreatePunchOutProfileTransactionRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutProfileTransactionRequestParameter parameter, CreatePunchOutProfileTransactionRequestResult result)
        {
            // SecretWord is the SharedSecret element's text exactly as found in the document.
            result.PunchOutProfileTransactionRequest = new PunchOutProfileTransactionRequest()
            {
                FromIdentity = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/From/Credential/Identity"),
                SenderIdentity = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/Sender/Credential/Identity"),
                SecretWord = this.xmlHelper.GetInnerText(result.XmlDocument, "cXML/Header/Sender/Credential/SharedSecret")
            };

            return result;
        }
    }
}
