using System;
using System.Collections.Generic;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Catalog.WebApi.V1.ApiModels
{
    /// <summary>
    /// A warehouse as the API returns it, copied by name from the warehouse or its DTO.
    /// </summary>
    public class WarehouseModel : BaseModel
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string ContactName { get; set; }

        public string Phone { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public Guid? CountryId { get; set; }

        public string Country { get; set; }

        public string ShipSite { get; set; }

        public bool IsDefault { get; set; }

        public DateTimeOffset? DeactivateOn { get; set; }

        public decimal Latitude { get; set; }

        public decimal Longitude { get; set; }

        public double Distance { get; set; }

        public bool AllowPickup { get; set; }

        public Guid? PickupShipViaId { get; set; }

        public string Hours { get; set; }

        public ICollection<WarehouseModel> AlternateWarehouses { get; set; }
    }
}
