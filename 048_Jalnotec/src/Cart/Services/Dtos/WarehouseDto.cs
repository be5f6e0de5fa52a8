/*
 * Warehouse data: id, name, description, address lines, city, state, postal code, phone, ship site
 * and a default flag.
 */
using System;

namespace Jalnotec.Cart.Services.Dtos
{
    public class WarehouseDto
    {
        public Guid Id { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        /// <summary>
        /// Nullable, unlike Id, so a warehouse can carry no country.
        /// </summary>
        public Guid? CountryId { get; set; }

        public string Description { get; set; }

        public bool IsDefault { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }

        public string PostalCode { get; set; }

        public string ShipSite { get; set; }

        public string State { get; set; }
    }
}
