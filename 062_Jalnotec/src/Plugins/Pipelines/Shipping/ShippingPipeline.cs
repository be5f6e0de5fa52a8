/*
 * Exposes the three shipping-cost operations by handing each parameter, together with a fresh
 * empty result of the matching type, to the pipe assembly factory. The factory then runs every
 * pipe registered for that parameter/result pair and returns the final result. No state is kept
 * beyond the factory reference.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.Shipping;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;

namespace Jalnotec.Plugins.Pipelines.Shipping
{
    public sealed class ShippingPipeline : IShippingPipeline, ISingletonLifetime, IDependency
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public ShippingPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public CalculateCarrierShippingCostsResult CalculateCarrierShippingCosts(CalculateCarrierShippingCostsParameter parameter)
        {
            // A new result object per call keeps pipes from seeing results left over from earlier
            // calls.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CalculateCarrierShippingCostsResult());
        }

        public CalculateShippingCostsResult CalculateShippingCosts(CalculateShippingCostsParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CalculateShippingCostsResult());
        }

        public GetShippingCostsResult GetShippingCosts(GetShippingCostsParameter parameter)
        {
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new GetShippingCostsResult());
        }
    }
}
