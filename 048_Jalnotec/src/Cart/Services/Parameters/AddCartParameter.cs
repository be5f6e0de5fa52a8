/*
 * Input for creating a cart: optional bill-to, ship-to and VMI location ids, plus notes.
 */
using System;
using Jalnotec.Core.Services;

namespace Jalnotec.Cart.Services.Parameters
{
    public class AddCartParameter : ParameterBase
    {
        public Guid? BillToId { get; set; }

        public Guid? ShipToId { get; set; }

        public string Notes { get; set; }

        public Guid? VmiLocationId { get; set; }
    }
}
