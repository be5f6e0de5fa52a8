/*
 * Pipe input that gives the accept-price-provided pipes the customer order to inspect.
 */
namespace Jalnotec.PunchOut.Services.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Data.Entities;

    public class AcceptPriceProvidedParameter : PipeParameterBase
    {
        public CustomerOrder CustomerOrder { get; set; }
    }
}
