/*
 * Carrier data: an optional id, a description, and ship-via options that start as an empty
 * collection rather than null.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Jalnotec.Cart.Services.Dtos
{
    public class CarrierDto
    {
        public Guid? Id { get; set; }

        public string Description { get; set; }

        public ICollection<ShipViaDto> ShipVias { get; set; } = new Collection<ShipViaDto>();
    }
}
