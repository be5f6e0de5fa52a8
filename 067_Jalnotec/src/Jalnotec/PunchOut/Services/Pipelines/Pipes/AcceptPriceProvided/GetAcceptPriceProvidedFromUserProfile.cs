/*
 * Sets the accept-price-provided result to true and ends the pipeline when the ordering user's
 * profile allows it. At Order 100, it runs ahead of the default pipe at Order 200.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.AcceptPriceProvided
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    public sealed class GetAcceptPriceProvidedFromUserProfile : IPipe<AcceptPriceProvidedParameter, AcceptPriceProvidedResult>
    {
        public int Order => 100;

        public AcceptPriceProvidedResult Execute(IUnitOfWork unitOfWork, AcceptPriceProvidedParameter parameter, AcceptPriceProvidedResult result)
        {
            // InitiatedByUserProfile is used without a null check. When the flag is false, the
            // result goes on unchanged to later pipes.
            if (!parameter.CustomerOrder.InitiatedByUserProfile.PunchOutAcceptPriceProvided)
            {
                return result;
            }

            result.AcceptPriceProvided = true;
            // Ends the run here, so the default pipe, which assigns unconditionally, cannot
            // overwrite the true value.
            result.ExitPipeline = true;

            return result;
        }
    }
}
