/*
 * Account-creation handler that refuses to continue while a punch-out session is active, returning
 * an error result with a fixed sub code; otherwise it hands the same unit of work, parameter and
 * result to the next handler.
 */
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

using Jalnotec.PunchOut.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.Services.Handlers.AddAccountHandler
{
    [DependencyName("ValidatePunchout")]
    public sealed class ValidatePunchout : HandlerBase<AddAccountParameter, AddAccountResult>
    {
        /// <summary>
        /// Sub code attached to the refusal; the budget handler's punch-out check uses the same
        /// value.
        /// </summary>
        private const SubCode PunchOutNotAllowedSubCode = (SubCode)1003;

        private readonly ICurrentPunchOutSessionProvider currentPunchOutSessionProvider;

        public ValidatePunchout(ICurrentPunchOutSessionProvider currentPunchOutSessionProvider)
        {
            this.currentPunchOutSessionProvider = currentPunchOutSessionProvider;
        }

        public override int Order
        {
            get
            {
                return 100;
            }
        }

        public override AddAccountResult Execute(IUnitOfWork unitOfWork, AddAccountParameter parameter, AddAccountResult result)
        {
            if (this.currentPunchOutSessionProvider.HasPunchOutSession())
            {
                // Returns without calling NextHandler, so no later handler in the chain runs for
                // this request.
                return this.CreateErrorServiceResult(result, PunchOutNotAllowedSubCode);
            }
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
