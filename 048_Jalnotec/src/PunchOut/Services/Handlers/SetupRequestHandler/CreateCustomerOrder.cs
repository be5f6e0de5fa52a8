/*
 * Creates a customer order for a new PunchOut session (mode Create) from the session and the
 * stored setup request, through IPunchOutPipeline. Sessions in any other mode pass straight
 * through. At Order 900 it comes after ValidateCredentials (800), which sets the session's
 * UserProfile, and after the setup request (600) and session (700) are placed on the result.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.PunchOut.Services.Results;
using System;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName("CreateCustomerOrder")]
    public sealed class CreateCustomerOrder : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public CreateCustomerOrder(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 900; }
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter, SetupRequestResult result)
        {
            // Edit, Inspect and any other mode that is not Create skip order creation;
            // UpdateExistingPunchOutSession (1100) handles those sessions.
            if (!result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var createPunchOutSetupRequestCustomerOrderParameter = new CreateSetupRequestCustomerOrderParameter()
            {
                PunchOutSession = result.PunchOutSession,
                PunchOutSetupRequest = result.PunchOutSetupRequest
            };

            // The pipeline gets both the session and the setup request, so both must already be on
            // the result.
            var createSetupRequestCustomerOrderResult = punchOutPipeline.CreateSetupRequestCustomerOrder(createPunchOutSetupRequestCustomerOrderParameter);
            if (createSetupRequestCustomerOrderResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, createSetupRequestCustomerOrderResult.Message);
            }

            // The order is stored in two places: on the result, and on the session. The
            // session-request handlers read PunchOutSession.CustomerOrder for the site context and
            // the redirect URL.
            result.CustomerOrder = createSetupRequestCustomerOrderResult.CustomerOrder;
            result.PunchOutSession.CustomerOrder = createSetupRequestCustomerOrderResult.CustomerOrder;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
