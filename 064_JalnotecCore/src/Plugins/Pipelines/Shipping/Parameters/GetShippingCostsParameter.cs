/*
 * Pipe parameter holding only a CustomerOrder, the same shape as CalculateShippingCostsParameter.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters
{
    public class GetShippingCostsParameter : PipeParameterBase
    {
        public CustomerOrder CustomerOrder { get; set; }
    }
}
