/*
 * Pipeline input pairing a cart with the customer entity to set as its bill-to.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    public class SetBillToParameter : PipeParameterBase
    {
        public CustomerOrder Cart { get; set; }

        public Customer BillTo { get; set; }
    }
}
