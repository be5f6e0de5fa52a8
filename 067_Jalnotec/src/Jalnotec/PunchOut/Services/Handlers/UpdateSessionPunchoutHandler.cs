/*
 * Limits what a session update may change during punchout. A request that resets or sets a
 * password, sets a new password, or chooses a ship-to is rejected with a NotValid error and goes
 * no further. Other updates, and every update outside a punchout session, continue to the next
 * handler.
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
    [DependencyName("UpdateSessionPunchoutHandler")]
    public class UpdateSessionPunchoutHandler : HandlerBase<UpdateSessionParameter, UpdateSessionResult>
    {
        #region Fields
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        #endregion

        #region Constructors
        public UpdateSessionPunchoutHandler(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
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
        public override UpdateSessionResult Execute(IUnitOfWork unitOfWork, UpdateSessionParameter parameter, UpdateSessionResult result)
        {
            if (this.CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                // Any one condition is enough. For example, a punchout request with only a
                // non-blank NewPassword fails here, while one with ResetPassword false, blank
                // passwords and a null ShipToId reaches the next handler.
                if (parameter.ResetPassword || !parameter.Password.IsBlank() || !parameter.NewPassword.IsBlank() || parameter.ShipToId.HasValue)
                {
                    return this.CreateErrorServiceResult<UpdateSessionResult>(result, SubCode.NotValid);
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
