/*
 * Budget retrieval handler that stops the chain during punch-out with an error result and the same
 * sub code as the account-creation check; outside punch-out it forwards everything unchanged to
 * the next handler.
 */
using Jalnotec.Budget.Services.Parameters;
using Jalnotec.Budget.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

using Jalnotec.PunchOut.HttpHandlers.Interfaces;


namespace Jalnotec.Punchout.Services.Handlers.GetBudgetHandler

{
    [DependencyName("ValidatePunchout")]
    public sealed class ValidatePunchout : HandlerBase<GetBudgetParameter, GetBudgetResult>
    {
        private const SubCode PunchOutNotAllowedSubCode = (SubCode)1003;

        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;

        public ValidatePunchout(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        /// <summary>
        /// The Order value of 100 is shared with the account-creation check; where that falls in
        /// the chain depends on the other handlers' values.
        /// </summary>
        public override int Order
        {
            get {
                return 100; }
        }

        public override GetBudgetResult Execute(IUnitOfWork unitOfWork, GetBudgetParameter parameter, GetBudgetResult result)
        {
            if (this.currentPunchOutSessionProvider.HasPunchOutSession())
            {
                // On refusal the incoming result object goes to CreateErrorServiceResult, and
                // NextHandler is never reached.
                return this.CreateErrorServiceResult(result, PunchOutNotAllowedSubCode);
            }
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
