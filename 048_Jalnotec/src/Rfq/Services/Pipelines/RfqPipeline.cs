/*
 * Runs the pricing-RFQ pipeline by giving the parameter and a new empty result to the pipe
 * assembly factory, which executes the pipes for that type pair. It holds only the factory
 * reference.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Rfq.Services.Pipelines.Parameters;
using Jalnotec.Rfq.Services.Pipelines.Results;

namespace Jalnotec.Rfq.Services.Pipelines
{
    public sealed class RfqPipeline : IRfqPipeline, ISingletonLifetime
    {
        private IPipeAssemblyFactory pipeAssemblyFactory;

        public RfqPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public GetPricingRfqResult GetPricingRfq(GetPricingRfqParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline(parameter, new GetPricingRfqResult());
        }
    }
}
