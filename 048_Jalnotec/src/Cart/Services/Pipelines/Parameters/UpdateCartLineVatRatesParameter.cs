/*
 * Pipeline input pairing a cart with one of its lines whose VAT rates are to be updated.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    public class UpdateCartLineVatRatesParameter : PipeParameterBase
    {
        public CustomerOrder Cart { get; set; }
        public OrderLine CartLine { get; set; }
    }
}
