using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Rfq.Services.Pipelines.Parameters;
using Jalnotec.Rfq.Services.Pipelines.Results;

namespace Jalnotec.Rfq.Services.Pipelines
{
    /// <summary>
    /// A pipeline for executing RFQ-specific logic.
    /// </summary>
    /// <remarks>
    /// This class is hooked into <see cref="T:Jalnotec.Core.Interfaces.Dependency.IDependency" />.
    /// </remarks>
    public interface IRfqPipeline : ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Singleton pipeline; it works out pricing for a quote.
        /// </summary>
        GetPricingRfqResult GetPricingRfq(GetPricingRfqParameter parameter);
    }
}
