/*
 * Refuses ship-to updates whenever a punch-out session is active. It queries the punch-out
 * pipeline for the current session first. A lookup that fails yields an Exception error with the
 * pipeline's message. A session that exists yields a PunchOutSessionError. Only when neither
 * happens does the next handler run.
 */
namespace Jalnotec.PunchOut.Services.Handlers.UpdateShipToHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Translation;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Customers.Services.Results;
    using Jalnotec.PunchOut.Services.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using System;

    [DependencyName("ValidatePunchOut")]
    public sealed class ValidatePunchOut : HandlerBase<UpdateShipToParameter, UpdateShipToResult>
    {
        private readonly IPunchOutPipeline punchOutPipeline;

        public ValidatePunchOut(IPunchOutPipeline punchOutPipeline)
        {
            this.punchOutPipeline = punchOutPipeline;
        }

        /// <summary>
        /// Order 100 makes the check run before the handlers that save the ship-to.
        /// </summary>
        public override int Order => 100;

        public override UpdateShipToResult Execute(IUnitOfWork unitOfWork, UpdateShipToParameter parameter, UpdateShipToResult result)
        {
            // No id is set, so the pipeline resolves the current session itself.
            var getPunchOutSessionResult = this.punchOutPipeline.GetPunchOutSession(new GetPunchOutSessionParameter());
            if (getPunchOutSessionResult.ResultCode != Core.Services.ResultCode.Success)
            {
                // The chain stops here; the lookup's message becomes the error text.
                return this.CreateErrorServiceResult<UpdateShipToResult>(result, SubCode.Exception, getPunchOutSessionResult.Message);
            }

            if (getPunchOutSessionResult.PunchOutSession != null)
            {
                // Any active session blocks the change; the requested ship-to is not examined.
                return this.CreateErrorServiceResult<UpdateShipToResult>(result, SubCode.PunchOutSessionError);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
