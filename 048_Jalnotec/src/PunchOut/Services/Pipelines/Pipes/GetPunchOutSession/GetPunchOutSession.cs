/*
 * Loads the punch-out session for an id taken from the parameter or, failing that, from the
 * result. The session comes with its customer order and that order's currency, and optionally with
 * the order's customer and ship-to as the parameter's GetCustomer and GetShipTo flags ask.
 */
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetPunchOutSession
{
    public sealed class GetPunchOutSession : IPipe<GetPunchOutSessionParameter, GetPunchOutSessionResult>, IMultiInstanceDependency
    {
        /// <inheritdoc />
        public int Order => 200;

        /// <inheritdoc />
        public GetPunchOutSessionResult Execute(IUnitOfWork unitOfWork, GetPunchOutSessionParameter parameter, GetPunchOutSessionResult result)
        {
            // The parameter's id wins over the result's id, which a lower-Order pipe may have read
            // from the cookie. With neither, nothing is queried.
            var punchOutSessionId = parameter.PunchOutSessionId ?? result.PunchOutSessionId;
            if (!punchOutSessionId.HasValue)
            {
                return result;
            }

            IQueryable<PunchOutSession> query = unitOfWork.GetRepository<PunchOutSession>()
                .GetTable()
                .Include(o => o.CustomerOrder)
                .ThenInclude(co => co.Currency);

            if (parameter.GetCustomer)
            {
                query = query.Include(o => o.CustomerOrder.Customer);
            }
            
            if (parameter.GetShipTo)
            {
                query = query.Include(o => o.CustomerOrder)
                    .ThenInclude(co => co.ShipTo);
            }
            
            // No session with that id leaves PunchOutSession null.
            result.PunchOutSession = query.FirstOrDefault(o => o.Id == punchOutSessionId);
            
            return result;
        }
    }
}
