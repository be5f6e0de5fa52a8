/*
 * Hides the change-customer link in session results during a punchout session and otherwise leaves
 * the result as it is. In both cases the request continues to the next handler and no error is
 * produced.
 */
using Jalnotec.Account.Services.Handlers;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers
{
    [DependencyName("GetSessionPunchoutHandler")]
    public class GetSessionPunchoutHandler : HandlerBase<GetSessionParameter, GetSessionResult>
    {
        #region Fields
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;

        #endregion

        #region Constructors
        public GetSessionPunchoutHandler(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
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
        public override GetSessionResult Execute(IUnitOfWork unitOfWork, GetSessionParameter parameter, GetSessionResult result)
        {
            if (this.CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                // Only ever set to false. When no punchout session exists the flag keeps the value
                // already on the result, so this handler cannot enable the link.
                result.DisplayChangeCustomerLink = false;
            }

            // Called unconditionally, after any change above.
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
