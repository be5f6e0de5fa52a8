/*
 * Copies a requested session mode onto the current PunchOut session, except for Inspect, which
 * this handler never writes. A blank mode leaves the session as it is.
 */
namespace Jalnotec.PunchOut.Services.Handlers.PoRequisitionHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Parameters;
    using Jalnotec.PunchOut.Services.Results;
    using System;

    [DependencyName("UpdatePunchOutSession")]
    public sealed class UpdatePunchOutSession : HandlerBase<PoRequisitionParameter, PoRequisitionResult>
    {
        public override int Order => 600;

        public override PoRequisitionResult Execute(IUnitOfWork unitOfWork, PoRequisitionParameter parameter, PoRequisitionResult result)
        {
            if (parameter.PunchOutSessionMode.IsBlank())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            PunchOutSessionMode punchOutSessionMode;
            // Parsing ignores case, so "edit" and "Edit" match alike. A string that names no
            // member leaves the enum's zero value in punchOutSessionMode.
            Enum.TryParse(parameter.PunchOutSessionMode, true, out punchOutSessionMode);

            // Because Inspect is filtered out here, this step cannot switch a session into
            // Inspect. The stored mode is written in the enum's own spelling, not as the caller
            // sent it.
            if (!punchOutSessionMode.Equals(PunchOutSessionMode.Inspect))
            {
                result.PunchOutSession.PunchOutSessionMode = punchOutSessionMode.ToString();
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
