/*
 * Lets the user who started the order turn on price acceptance. If that user profile's
 * PunchOutAcceptPriceProvided flag is true, the result is set to true and the pipeline is told to
 * exit. Otherwise the result passes on untouched.
 */
using Jalnotec.Core.Plugins.Pipelines;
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
    public sealed class GetAcceptPriceProvidedFromUserProfile : IPipe<AcceptPriceProvidedParameter, AcceptPriceProvidedResult>
    {
        public int Order => 100;

        public AcceptPriceProvidedResult Execute(
            IUnitOfWork unitOfWork,
            AcceptPriceProvidedParameter parameter,
            AcceptPriceProvidedResult result)
        {
            if (parameter.CustomerOrder.InitiatedByUserProfile.PunchOutAcceptPriceProvided)
            {
                result.AcceptPriceProvided = true;
                // The exit flag marks the answer as final. The default pipe at Order 200 assigns
                // its setting unconditionally and would otherwise overwrite this true value.
                result.ExitPipeline = true;
            }

            return result;
        }
    }
}
