/*
 * Pipe parameter holding only a CustomerOrder, null until assigned.
 */
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters
{
    public class CalculateShippingCostsParameter : PipeParameterBase
    {
        public CustomerOrder CustomerOrder { get; set; }
    }
}
