/*
 * Stores the incoming setup request XML as a new PunchOutSetupRequest entity after passing it
 * through the XML helper's EncryptSharedSecret. It is inserted into the unit of work and placed on
 * the result for the later handlers.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName("CreatePunchOutSetupRequest")]
    public sealed class CreatePunchOutSetupRequest : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        private readonly IXmlHelper xmlHelper;

        public CreatePunchOutSetupRequest(IXmlHelper xmlHelper)
        {
            this.xmlHelper = xmlHelper;
        }

        public override int Order
        {
            get { return 600; }
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, SetupRequestResult result)
        {
            // Only the processed XML is stored here; the link to a session is made by other
            // handlers.
            result.PunchOutSetupRequest = new PunchOutSetupRequest()
            {
                PunchOutSetupRequestCXml = xmlHelper.EncryptSharedSecret(parameter.Xml)
            };

            // Inserting at Order 600, before the session exists (700), means the row is added even
            // when a later step fails.
            unitOfWork.GetRepository<PunchOutSetupRequest>().Insert(result.PunchOutSetupRequest);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
