/*
 * Holds one shipping method option with its id, description and default flag.
 */
using System;

namespace Jalnotec.Cart.Services.Dtos
{
    public class ShipViaDto
    {
        public Guid Id { get; set; }

        public string Description { get; set; }

        public bool IsDefault { get; set; }
    }
}
