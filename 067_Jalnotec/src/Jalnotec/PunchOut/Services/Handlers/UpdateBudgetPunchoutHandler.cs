/*
 * Forbids budget updates during a punchout session. If the session provider reports an active
 * session, Execute answers with a NotValid error result and the next handler is never called;
 * otherwise the same unit of work, parameter and result go on down the chain.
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
    [DependencyName("UpdateBudgetPunchoutHandler")]
    public class UpdateBudgetPunchoutHandler : HandlerBase<UpdateBudgetParameter, UpdateBudgetResult>
    {
        #region Fields
        protected readonly ICurrentPunchOutSessionProvider CurrentPunchOutSessionProvider;
        #endregion

        #region Constructors
        public UpdateBudgetPunchoutHandler(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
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
        public override UpdateBudgetResult Execute(IUnitOfWork unitOfWork, UpdateBudgetParameter parameter, UpdateBudgetResult result)
        {
            // Any punchout session blocks the update, whatever the parameter contains.
            if (this.CurrentPunchOutSessionProvider.HasPunchOutSession())
            {
                // The incoming result is handed to CreateErrorServiceResult with SubCode.NotValid,
                // and its return value ends the chain.
                return this.CreateErrorServiceResult<UpdateBudgetResult>(result, SubCode.NotValid);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        #endregion
    }
}
