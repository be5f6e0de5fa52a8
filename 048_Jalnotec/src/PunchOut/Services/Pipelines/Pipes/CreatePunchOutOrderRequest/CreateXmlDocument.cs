/*
 * Turns the raw cXML text of an order request into an XmlDocument and stores it on the shared
 * result. The later parse pipes in this folder read result.XmlDocument. Its Order of 100 is the
 * lowest in the folder, below the 200 to 400 of those readers.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreatePunchOutOrderRequest
{
    public sealed class CreateXmlDocument : IPipe<CreatePunchOutOrderRequestParameter, CreatePunchOutOrderRequestResult>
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

        public CreatePunchOutOrderRequestResult Execute(IUnitOfWork unitOfWork, CreatePunchOutOrderRequestParameter parameter, CreatePunchOutOrderRequestResult result)
        {
            result.XmlDocument = this.xmlHelper.CreateXmlDocument(parameter.Xml);

            return result;
        }
    }
}
