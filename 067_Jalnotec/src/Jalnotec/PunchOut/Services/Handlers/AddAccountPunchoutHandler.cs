/*
 * Blocks account creation while a punchout session is active. Execute asks the injected session
 * provider whether a session exists, and if one does it ends the chain with a NotValid error
 * result; otherwise the request goes on to the next handler untouched.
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
    [DependencyName("AddAccountPunchoutHandler")]
    public class AddAccountPunchoutHandler : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        #region Fields
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        #endregion

        #region Constructors
        public AddAccountPunchoutHandler(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.CurrentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Returns 800, the same order value used by the budget, session and ship-to punchout
        /// handlers.
        /// </summary>
        public override int Order
        {
            get
            {
                return 800;
            }
        }

        #endregion

        #region Methods
        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            if (this.CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                // Returning here skips NextHandler, so no later handler in the chain sees this
                // request.
                return this.CreateErrorServiceResult<AddAccountResult>(result, SubCode.NotValid);
            }

            // Without a punchout session the parameter and result pass through unchanged.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
