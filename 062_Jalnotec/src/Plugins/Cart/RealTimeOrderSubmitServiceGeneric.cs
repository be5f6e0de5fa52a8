/*
 * Submits an order by running the real-time integration job named in the parameter, with the order
 * number as that job's generic parameter. It is registered under the dependency name Generic.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Cart;
using Jalnotec.Core.Plugins.Integration;

namespace Jalnotec.Plugins.Cart
{
    [DependencyName("Generic")]
    public class RealTimeOrderSubmitServiceGeneric: IRealTimeOrderSubmitService
    {
        protected readonly IIntegrationJobSchedulingService IntegrationJobSchedulingService;

        public RealTimeOrderSubmitServiceGeneric(IIntegrationJobSchedulingService integrationJobSchedulingService)
        {
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
        }

        public SubmitRealTimeOrderResult SubmitRealTimeOrder(SubmitRealTimeOrderParameter submitRealTimeOrderParameter)
        {
            this.IntegrationJobSchedulingService.RunRealTimeIntegrationJob(submitRealTimeOrderParameter.JobDefinitionName, genericParameter: submitRealTimeOrderParameter.OrderNumber);
            // The result is a new empty object, and nothing from the job run is copied into it.
            return new SubmitRealTimeOrderResult();
        }
    }
}
