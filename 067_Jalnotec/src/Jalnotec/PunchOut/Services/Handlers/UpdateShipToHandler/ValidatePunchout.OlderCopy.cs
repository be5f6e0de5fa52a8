/*
 * Stops ship-to updates while a punch-out session exists: at order 100 it returns an
 * InvalidOperation error result and does not call the next handler, so the rest of the
 * update-ship-to chain never runs. Outside punch-out it only passes the call on.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Handlers.UpdateShipToHandler;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers.UpdateShipToHandler
{
    [DependencyName("ValidatePunchout")]
    public sealed class ValidatePunchout : HandlerBase<UpdateShipToParameter, UpdateShipToResult>
    {
        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;

        public ValidatePunchout(
            ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public override int Order => 100;

        public override UpdateShipToResult Execute(IUnitOfWork unitOfWork, UpdateShipToParameter parameter, UpdateShipToResult result)
        {
            if (this.currentPunchOutSessionProvider.HasPunchOutSession())
            {
                // Returning the error instead of calling NextHandler.Execute is what prevents the
                // update.
                return this.CreateErrorServiceResult(result, DefaultSubCodes.InvalidOperation);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
