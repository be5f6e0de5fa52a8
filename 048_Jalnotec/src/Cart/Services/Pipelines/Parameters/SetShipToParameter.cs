/*
 * Pipeline input pairing a cart with the customer entity to set as its ship-to.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Pipelines.Parameters
{
    public class SetShipToParameter : PipeParameterBase
    {
        public CustomerOrder Cart { get; set; }

        public Customer ShipTo { get; set; }
    }
}
