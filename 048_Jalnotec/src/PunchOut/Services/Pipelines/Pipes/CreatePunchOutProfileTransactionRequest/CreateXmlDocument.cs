/*
 * Parses the raw cXML text of a profile transaction request into an XmlDocument and stores it on
 * the result. ParseCredentials in the same folder reads result.XmlDocument, so this pipe, at Order
 * 100, has to come before that one at Order 200.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutProfileTransactionRequest
{
    public sealed class CreateXmlDocument : IPipe<CreatePunchOutProfileTransactionRequestParameter, CreatePunchOutProfileTransactionRequestResult>
    {
        private readonly IXmlHelper xmlHelper;

        public CreateXmlDocument(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public CreatePunchOutProfileTransactionRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutProfileTransactionRequestParameter parameter, CreatePunchOutProfileTransactionRequestResult result)
        {
            result.XmlDocument = this.xmlHelper.CreateXmlDocument(parameter.Xml);

            return result;
        }
    }
}
