/*
 * Pipe parameter pairing one Carrier with a CustomerOrder; both start null.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters
{
    public class CalculateCarrierShippingCostsParameter : PipeParameterBase
    {
        public Carrier Carrier { get; set; }

        public CustomerOrder CustomerOrder { get; set; }
    }
}
