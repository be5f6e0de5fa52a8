/*
 * Links an order request to the punch-out session named by its first item. Execute reads
 * SupplierPartAuxiliaryId from the first ItemOut and tries to parse it as a Guid. With no items, a
 * missing value or a non-Guid string, the request goes on without a session. Otherwise the
 * pipeline fetches that session and sets it as the current one, and the session is stored on the
 * result and on the request. A failure from either pipeline call stops the chain with
 * GeneralFailure.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Pipelines;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using Jalnotec.PunchOut.Services.Results;
using System;
using System.Linq;

namespace Jalnotec.PunchOut.Services.Handlers.OrderRequestHandler
{
    [DependencyName("GetPunchOutSession")]
    public sealed class GetPunchOutSession : HandlerBase<OrderRequestParameter, OrderRequestResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public override int Order
        {
            get { return 800; }
        }

        public GetPunchOutSession(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        public override OrderRequestResult Execute(IUnitOfWork unitOfWork, OrderRequestParameter parameter, OrderRequestResult result)
        {
            // Only the first item is consulted. An id of "abc" fails TryParse and gives null, and
            // an empty item list falls back to string.Empty, which also fails.
            var punchOutSessionId = Guid.TryParse(result.PunchOutOrderRequest.PunchOutOrderRequestItemOuts.FirstOrDefault()?.SupplierPartAuxiliaryId ?? string.Empty, out Guid parsedPunchOutSessionId) ? parsedPunchOutSessionId : (Guid?)null;

            // A missing session id is not an error here; CreateCustomerOrder then receives a null
            // PunchOutSession.
            if (!punchOutSessionId.HasValue)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getPunchOutSessionParameter = new GetPunchOutSessionParameter
                                              {
                                                  PunchOutSessionId = punchOutSessionId
                                              };
            var getPunchOutSessionResult = punchOutPipeline.GetPunchOutSession(getPunchOutSessionParameter);

            if (getPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult<OrderRequestResult>(result, SubCode.GeneralFailure, getPunchOutSessionResult.Message);
            }

            var setPunchOutSessionResult = punchOutPipeline.SetPunchOutSession(new SetPunchOutSessionParameter
                                                                               {
                                                                                   PunchOutSession = getPunchOutSessionResult.PunchOutSession
                                                                               });

            if (setPunchOutSessionResult.ResultCode != ResultCode.Success)
            {
                // Unlike the other error returns, this failure carries no message.
                return CreateErrorServiceResult<OrderRequestResult>(result, SubCode.GeneralFailure);
            }

            // CreateCustomerOrder reads the session from result.PunchOutSession, while the
            // request's own fields record the link on the stored row.
            result.PunchOutSession = getPunchOutSessionResult.PunchOutSession;
            result.PunchOutOrderRequest.PunchOutSession = getPunchOutSessionResult.PunchOutSession;
            // The ?. allows a successful lookup that returns a null session, in which case the id
            // is left null.
            result.PunchOutOrderRequest.PunchOutSessionId = getPunchOutSessionResult.PunchOutSession?.Id;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
