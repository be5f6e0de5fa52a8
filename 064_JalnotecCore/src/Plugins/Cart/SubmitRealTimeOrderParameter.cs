/*
 * Parameter that pairs a job definition name with an order number.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.Core.Plugins.Cart
{
    public class SubmitRealTimeOrderParameter : ParameterBase
    {
        public string JobDefinitionName { get; set; }

        public string OrderNumber { get; set; }
    }
}
