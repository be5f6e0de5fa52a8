/*
 * Rejects budget updates while a punch-out session exists by returning an InvalidOperation error
 * result at order 100, which ends the update-budget chain before later handlers run; without a
 * session the parameter and result go on unchanged to the next handler.
 */
using Jalnotec.Budget.Services.Handlers.UpdateBudgetHandler;
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers.UpdateBudgetHandler
{
    [DependencyName("ValidatePunchout")]
    public sealed class ValidatePunchout : HandlerBase<UpdateBudgetParameter, UpdateBudgetResult>
    {
        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;

        public ValidatePunchout(
            ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public override int Order => 100;

        public override UpdateBudgetResult Execute(IUnitOfWork unitOfWork, UpdateBudgetParameter parameter, UpdateBudgetResult result)
        {
            if (this.currentPunchOutSessionProvider.HasPunchOutSession())
            {
                // The error result is returned directly, so NextHandler is never reached on this
                // path.
                return this.CreateErrorServiceResult(result, DefaultSubCodes.InvalidOperation);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
