/*
 * Creates the customer order for a new PunchOut session. Only sessions whose mode is SetupRequest
 * or Create are handled, and other modes pass straight on to UpdateExistingPunchOutSession at
 * 1100, which reuses an earlier session. The pipeline receives the session and the stored setup
 * request, and the returned order is written both to result.CustomerOrder and to the session. At
 * Order 900 it follows ValidateCredentials (800), which has already attached the UserProfile to
 * the session.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;

namespace Jalnotec.PunchOut.Services.Handlers.SetupRequestHandler
{
    [DependencyName(nameof(CreateCustomerOrder))]
    public sealed class CreateCustomerOrder : HandlerBase<SetupRequestParameter, SetupRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 900; }
        }

        public CreateCustomerOrder(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override SetupRequestResult Execute(IUnitOfWork unitOfWork, SetupRequestParameter parameter,
            SetupRequestResult result)
        {
            // Both comparisons ignore case. A mode that matches neither name skips order creation
            // but is not treated as an error.
            if (!result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.SetupRequest.ToString(), StringComparison.OrdinalIgnoreCase)
                && !result.PunchOutSession.PunchOutSessionMode.Equals(PunchOutSessionMode.Create.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var createSetupRequestCustomerOrderParameter = new CreateSetupRequestCustomerOrderParameter
            {
                PunchOutSession = result.PunchOutSession,
                PunchOutSetupRequest = result.PunchOutSetupRequest
            };

            var createSetupRequestCustomerOrderResult = this.punchOutPipeline.CreateSetupRequestCustomerOrder(createSetupRequestCustomerOrderParameter);
            if (createSetupRequestCustomerOrderResult.ResultCode != ResultCode.Success)
            {
                // A pipeline failure stops the chain, so the later steps, including the save in
                // CreateResponse, do not run.
                return this.CreateErrorServiceResult<SetupRequestResult>(result, SubCode.Exception, createSetupRequestCustomerOrderResult.Message);
            }

            result.CustomerOrder = createSetupRequestCustomerOrderResult.CustomerOrder;
            // The session also carries the order, because CreateRedirectUrl and SetSiteContext
            // read PunchOutSession.CustomerOrder.
            result.PunchOutSession.CustomerOrder = createSetupRequestCustomerOrderResult.CustomerOrder;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
