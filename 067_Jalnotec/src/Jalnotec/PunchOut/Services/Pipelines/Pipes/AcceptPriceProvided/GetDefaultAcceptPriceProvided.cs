/*
 * Gives the accept-price-provided result its fallback value from the punch-out settings. At Order
 * 200, it runs after the user-profile pipe at Order 100, which exits the pipeline whenever it sets
 * true.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.AcceptPriceProvided
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class GetDefaultAcceptPriceProvided : IPipe<AcceptPriceProvidedParameter, AcceptPriceProvidedResult>
    {
        private readonly PunchoutSettings punchoutSettings;

        public int Order => 200;

        public GetDefaultAcceptPriceProvided(PunchoutSettings punchoutSettings)
        {
            this.punchoutSettings = punchoutSettings;
        }

        public AcceptPriceProvidedResult Execute(IUnitOfWork unitOfWork, AcceptPriceProvidedParameter parameter, AcceptPriceProvidedResult result)
        {
            // Assigned unconditionally, overwriting whatever an earlier pipe left. It is reached
            // only when the profile flag was false, so the setting then decides alone.
            result.AcceptPriceProvided = this.punchoutSettings.DefaultAcceptPriceProvided;
            return result;
        }
    }
}
