/*
 * Pipeline input naming by order number the order to submit to the ERP.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    public class SubmitOrderToErpParameter : PipeParameterBase
    {
        public string OrderNumber { get; set; }
    }
}
