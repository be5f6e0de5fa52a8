/*
 * Stores the incoming setup cXML as a new PunchOutSetupRequest and queues it for insert in the
 * unit of work. The shared secret is passed through IXmlHelper.EncryptSharedSecret before the XML
 * is kept. The entity is placed on result so that CreateCustomerOrder,
 * UpdateExistingPunchOutSession and CreateResponse can use it, and CreateResponse is the handler
 * that calls Save.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName(nameof(CreatePunchOutSetupRequest))]
    public sealed class CreatePunchOutSetupRequest : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        private readonly IXmlHelper xmlHelper;

        public override int Order
        {
            get { return 600; }
        }

        public CreatePunchOutSetupRequest(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, 
            SetupRequestResult result)
        {
            result.PunchOutSetupRequest = new PunchOutSetupRequest
            {
                PunchOutSetupRequestCXml = this.xmlHelper.EncryptSharedSecret(parameter.Xml)
            };
            unitOfWork.GetRepository<PunchOutSetupRequest>().Insert(result.PunchOutSetupRequest);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
