/*
 * Copies a requested session mode, when one is given, onto result.PunchOutSession before the
 * response is built. Modes are stored as enum names in string form.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.PunchOut.Services.Parameters;
using Jalnotec.PunchOut.Services.Results;

namespace Jalnotec.PunchOut.Services.Handlers.PoRequisitionHandler
{
    [DependencyName("UpdatePunchOutSession")]
    public sealed class UpdatePunchOutSession : HandlerBase<PoRequisitionParameter, PoRequisitionResult>
    {
        public override int Order => 600;

        public override PoRequisitionResult Execute(IUnitOfWork unitOfWork, PoRequisitionParameter parameter, PoRequisitionResult result)
        {
            if (!string.IsNullOrWhiteSpace(parameter.PunchOutSessionMode))
            {
                PunchOutSessionMode punchOutSessionMode;
                // Parsing ignores case, and its return value is ignored. Text that does not parse
                // leaves the enum's zero value, which is then stored like any other mode.
                Enum.TryParse(parameter.PunchOutSessionMode, true, out punchOutSessionMode);

                // InspectaCart is never stored; in that case the session keeps its existing mode.
                if (!punchOutSessionMode.Equals(PunchOutSessionMode.InspectaCart))
                {
                    result.PunchOutSession.PunchOutSessionMode = punchOutSessionMode.ToString();
                }
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
