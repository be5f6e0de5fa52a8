/*
 * Rejects every account update made inside a punchout session, whatever the parameter holds.
 * Execute checks the session provider and returns a NotValid error result without calling the next
 * handler; without a session the update request passes through unchanged.
 */
using Jalnotec.Account.Services.Handlers;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers
{
    [DependencyName("UpdateAccountPunchoutHandler")]
    public class UpdateAccountPunchoutHandler : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        #region Fields
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        #endregion

        #region Constructors
        public UpdateAccountPunchoutHandler(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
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
        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            // The parameter is not inspected. By contrast, the session-update handler rejects only
            // password and ship-to changes.
            if (this.CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                // Returning here ends the chain, so no later handler runs for this update.
                return this.CreateErrorServiceResult<UpdateAccountResult>(result, SubCode.NotValid);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
