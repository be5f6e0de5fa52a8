/*
 * Refuses budget lookups during a punchout session. When the session provider reports a session,
 * Execute returns a NotValid error result and stops the chain; with no session it forwards the
 * same parameter and result to the next handler.
 */
using Jalnotec.Budget.Services.Handlers;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers
{
    [DependencyName("GetBudgetPunchoutHandler")]
    public class GetBudgetPunchoutHandler : HandlerBase<GetBudgetParameter, GetBudgetResult>
    {
        #region Fields
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        #endregion

        #region Constructors
        public GetBudgetPunchoutHandler(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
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
        public override GetBudgetResult Execute(IUnitOfWork unitOfWork, GetBudgetParameter parameter, GetBudgetResult result)
        {
            // Checked on each call, because the handler holds no session state of its own and only
            // the provider decides.
            if (this.CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                // The error result is returned directly, so the next handler is never called for
                // this request.
                return this.CreateErrorServiceResult<GetBudgetResult>(result, SubCode.NotValid);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
