/*
 * Supplies the fallback for accept-price-provided by copying
 * PunchoutSettings.DefaultAcceptPriceProvided into the result, replacing whatever value it held.
 * The settings object is injected once and reused on each call. Its Order of 200 is above the
 * user-profile pipe's 100, which raises ExitPipeline when it has already set true.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.PunchOut.Services.Pipelines.Parameters;
using Jalnotec.PunchOut.Services.Pipelines.Pipes.AcceptPriceProvided;
using Jalnotec.PunchOut.Services.Pipelines.Results;

namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.AcceptPriceProvided
{
    public sealed class GetDefaultAcceptPriceProvided : IPipe<AcceptPriceProvidedParameter, AcceptPriceProvidedResult>
    {
        private PunchoutSettings PunchoutSettings;

        public GetDefaultAcceptPriceProvided(PunchoutSettings punchoutSettings)
        {
            PunchoutSettings = punchoutSettings;
        }

        public int Order => 200;

        public AcceptPriceProvidedResult Execute(
            IUnitOfWork unitOfWork,
            AcceptPriceProvidedParameter parameter,
            AcceptPriceProvidedResult result)
        {
            // The assignment is unconditional, so whenever this pipe runs, it decides the result.
            result.AcceptPriceProvided = PunchoutSettings.DefaultAcceptPriceProvided;
            return result;
        }
    }
}
