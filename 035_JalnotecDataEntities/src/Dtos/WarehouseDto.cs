/*
 * A warehouse DTO that implements IWarehouse and IPropertiesDictionary. It is copied from a
 * Warehouse entity with location, contact and pickup settings, plus one level of alternate
 * warehouses. The constructor never sets Distance or Properties, so they keep their defaults
 * unless a caller fills them.
 */
using Jalnotec.Data.Entities.Dtos.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.Data.Entities.Dtos
{
    public class WarehouseDto : BaseEntityDto, IWarehouse, IPropertiesDictionary
    {
        public ICollection<WarehouseDto> AlternateWarehouses { get; set; } = new HashSet<WarehouseDto>();

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string ContactName { get; set; }

        public System.Guid? CountryId { get; set; }

        public string Country { get; set; }

        public System.DateTimeOffset? DeactivateOn { get; set; }

        public string Description { get; set; }

        public bool IsDefault { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }

        public string PostalCode { get; set; }

        public string ShipSite { get; set; }

        public string State { get; set; }

        public decimal Latitude { get; set; }

        public decimal Longitude { get; set; }

        public double Distance { get; set; }

        public bool AllowPickup { get; set; }

        public System.Guid? PickupShipViaId { get; set; }
        
        public string Hours { get; set; } = string.Empty;

        public System.Collections.Generic.Dictionary<string, string> Properties { get; set; } = new Dictionary<string, string>();

        public WarehouseDto()
        {
        }

        /// <summary>
        /// loadAlternateWarehouses limits depth: alternates are built with false, so an alternate's
        /// own alternates stay empty and warehouses that list each other cannot recurse.
        /// UserProfileDto relies on the default true for a profile's DefaultWarehouse.
        /// </summary>
        public WarehouseDto(Warehouse warehouse, bool loadAlternateWarehouses = true)
        {
            Id = warehouse.Id;
            Address1 = warehouse.Address1;
            Address2 = warehouse.Address2;
            City = warehouse.City;
            ContactName = warehouse.ContactName;
            CountryId = warehouse.CountryId;
            // Flattens the related country to its name, or to an empty string when the entity has
            // no Country.
            Country = warehouse.Country?.Name ?? string.Empty;
            DeactivateOn = warehouse.DeactivateOn;
            Description = warehouse.Description;
            IsDefault = warehouse.IsDefault;
            Name = warehouse.Name;
            Phone = warehouse.Phone;
            PostalCode = warehouse.PostalCode;
            ShipSite = warehouse.ShipSite;
            State = warehouse.State;
            Latitude = warehouse.Latitude;
            Longitude = warehouse.Longitude;
            // Overwrites the empty-string default with the entity's value, which may be null.
            Hours = warehouse.Hours;
            AllowPickup = warehouse.AllowPickup;
            PickupShipViaId = warehouse.PickupShipViaId;
            if (loadAlternateWarehouses)
            {
                AlternateWarehouses = warehouse.AlternateWarehouses.Select(o => new WarehouseDto(o, false)).ToList();
            }
        }
    }
}
