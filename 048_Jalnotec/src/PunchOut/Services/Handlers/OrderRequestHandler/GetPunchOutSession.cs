/*
 * Links an order request to the punch-out session it came from. The session id is read from the
 * first item's SupplierPartAuxiliaryId and must parse as a Guid; when it is missing or not a Guid
 * the handler skips all work and the request stays unlinked. Otherwise it loads that session
 * through the pipeline, hands it to the pipeline's SetPunchOutSession, and stores it on both the
 * result and the order request, where CreateCustomerOrder reads result.PunchOutSession.
 */
using System;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    [DependencyName("GetPunchOutSession")]
    public sealed class GetPunchOutSession : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public GetPunchOutSession(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override int Order
        {
            get { return 800; }
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            // No items and a null id on the first item both fall back to an empty string, so
            // TryParse below fails; only the first item is ever consulted.
            string supplierPartAuxiliaryId = result.PunchOutOrderRequest.PunchOutOrderRequestItemOuts.FirstOrDefault()?.SupplierPartAuxiliaryId ?? string.Empty;
            if (!Guid.TryParse(supplierPartAuxiliaryId, out Guid punchOutSessionId))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            GetPunchOutSessionParameter getPunchOutSessionParameter = new GetPunchOutSessionParameter
            {
                PunchOutSessionId = punchOutSessionId
            };

            GetPunchOutSessionResult getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(getPunchOutSessionParameter);
            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                // A failed lookup ends the chain with InvalidData and the pipeline's message.
                return this.CreateErrorServiceResult<OrderRequestResult>(result, SubCode.InvalidData, getPunchOutSessionResult.Message);
            }

            SetPunchOutSessionParameter setPunchOutSessionParameter = new SetPunchOutSessionParameter
            {
                PunchOutSession = getPunchOutSessionResult.PunchOutSession
            };

            SetPunchOutSessionResult setPunchOutSessionResult = punchOutPipeline.SetPunchOutSession(setPunchOutSessionParameter);
            if (setPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                // This error carries no message, unlike the lookup failure above.
                return this.CreateErrorServiceResult<OrderRequestResult>(result, SubCode.InvalidData);
            }

            result.PunchOutSession = getPunchOutSessionResult.PunchOutSession;
            result.PunchOutOrderRequest.PunchOutSession = getPunchOutSessionResult.PunchOutSession;
            // The null-conditional leaves PunchOutSessionId null if the lookup succeeded but
            // returned no session.
            result.PunchOutOrderRequest.PunchOutSessionId = getPunchOutSessionResult.PunchOutSession?.Id;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
