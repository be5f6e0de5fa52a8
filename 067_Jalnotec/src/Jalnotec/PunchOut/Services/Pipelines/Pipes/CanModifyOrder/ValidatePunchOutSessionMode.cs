/*
 * Clears the can-modify flag when the session is in either preview mode, and leaves it as it was
 * for every other mode.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CanModifyOrder
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class ValidatePunchOutSessionMode : IPipe<CanModifyOrderParameter, CanModifyOrderResult>
    {
        public int Order => 100;

        public CanModifyOrderResult Execute(IUnitOfWork unitOfWork, CanModifyOrderParameter parameter, CanModifyOrderResult result)
        {
            // The AND means this pipe can only turn true into false. The comparison is exact and
            // case-sensitive, unlike the Create check in the setup handler.
            result.CanModifyOrder = result.CanModifyOrder && (parameter.PunchOutSession.PunchOutSessionMode != PunchOutSessionMode.PreviewNew.ToString() && parameter.PunchOutSession.PunchOutSessionMode != PunchOutSessionMode.PreviewRequisition.ToString());
            return result;
        }
    }
}
