/*
 * This pipe is marked obsolete. It sits at order 100 of the setup-request order pipeline and
 * returns the result unchanged.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Pipes.CreateSetupRequestCustomerOrder
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.PunchOut.Services.Pipelines.Parameters;
    using Jalnotec.PunchOut.Services.Pipelines.Results;

    [System.Obsolete]
    public sealed class ValidateContext : IPipe<CreateSetupRequestCustomerOrderParameter, CreateSetupRequestCustomerOrderResult>
    {
        public int Order => 100;

        public CreateSetupRequestCustomerOrderResult Execute(IUnitOfWork unitOfWork, CreateSetupRequestCustomerOrderParameter parameter, CreateSetupRequestCustomerOrderResult result)
        {
            // Nothing is checked here, so the pipeline goes straight on to order creation at 200.
            return result;
        }
    }
}
