/*
 * Narrows the can-modify-order answer by session mode. A session in Inspect mode makes the result
 * false, and a result that is already false stays false. The pipe can only lower the flag, so
 * denials from other pipes are kept.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Pipes.CanModifyOrder;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CanModifyOrder
{
    public sealed class ValidatePunchOutSessionMode : IPipe<CanModifyOrderParameter, CanModifyOrderResult>
    {
        public int Order => 100;

        public CanModifyOrderResult Execute(
            IUnitOfWork unitOfWork,
            CanModifyOrderParameter parameter,
            CanModifyOrderResult result)
        {
            // The mode is compared to the Inspect enum name with ordinal, case-sensitive string
            // inequality, so a lower-case "inspect" would not count as Inspect.
            result.CanModifyOrder = result.CanModifyOrder
                && parameter.PunchOutSession.PunchOutSessionMode != PunchOutSessionMode.Inspect.ToString()
                && parameter.PunchOutSession.PunchOutSessionMode != PunchOutSessionMode.Inspect.ToString();

            return result;
        }
    }
}
