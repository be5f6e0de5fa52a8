/*
 * Prevents ship-to updates while a punchout session is active by returning a NotValid error result
 * instead of calling the next handler. With no session the request is forwarded unchanged.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers
{
    [DependencyName("UpdateShipToPunchoutHandler")]
    public class UpdateShipToPunchoutHandler : HandlerBase<UpdateShipToParameter, UpdateShipToResult>
    {
        #region Fields
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        #endregion

        #region Constructors
        public UpdateShipToPunchoutHandler(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }
        #endregion

        #region Properties
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        #endregion

        #region Methods
        public override UpdateShipToResult Execute(IUnitOfWork unitOfWork, UpdateShipToParameter parameter, UpdateShipToResult result)
        {
            // Matches the session-update handler, which also rejects a ShipToId change during
            // punchout, so both routes to a new ship-to are closed while a session exists.
            if (this.CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                // No later handler in the chain runs once this error result is returned.
                return this.CreateErrorServiceResult<UpdateShipToResult>(result, SubCode.NotValid);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
