/*
 * Loads the PunchOut session row, with its customer order and that order's currency, for the id
 * given by the caller or found by the cookie pipe. The GetCustomer and GetShipTo flags add the
 * order's customer and ship-to to what is loaded.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Results;
using System.Linq;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.GetPunchOutSession
{
    public sealed class GetPunchOutSession : IPipe<GetPunchOutSessionParameter, GetPunchOutSessionResult>, IMultiInstanceDependency
    {
        public int Order { get; } = 200;

        public GetPunchOutSessionResult Execute(IUnitOfWork unitOfWork, GetPunchOutSessionParameter parameter, GetPunchOutSessionResult result)
        {
            // The parameter's id takes priority over the one GetCurrentPunchOutSessionId put on
            // the result. With neither, PunchOutSession stays unset.
            var sessionId = parameter.PunchOutSessionId ?? result.PunchOutSessionId;
            if (!sessionId.HasValue)
            {
                return result;
            }

            var sessionQuery = unitOfWork.GetRepository<PunchOutSession>().GetTable().Include(o => o.CustomerOrder).ThenInclude((CustomerOrder co) => co.Currency);
            if (parameter.GetCustomer)
            {
                sessionQuery = sessionQuery.Include((PunchOutSession o) => o.CustomerOrder.Customer);
            }

            if (parameter.GetShipTo)
            {
                // Example: with GetCustomer true and GetShipTo false, the query loads
                // CustomerOrder, Currency and Customer, but not ShipTo.
                sessionQuery = sessionQuery.Include(o => o.CustomerOrder).ThenInclude((CustomerOrder co) => co.ShipTo);
            }

            // When no row matches, PunchOutSession is null.
            result.PunchOutSession = sessionQuery.FirstOrDefault(o => (o.Id == sessionId));
            return result;
        }
    }
}
